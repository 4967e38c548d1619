/*
 * Finds the page currently shown, using Prism's PageUtilities from the application's main page,
 * and returns its Title and runtime type. It returns two nulls when there is no application, no
 * main page or no current page.
 */
namespace Apply.Base.Services;

using Apply.Base.Services.Interfaces;
using Prism.Common;
using System;
using Xamarin.Forms;

public class PageUtilityService : IPageUtilityService
{
    public (string? pageName, Type? viewType) GetCurrentPage()
    {
        Page? mainPage = Application.Current?.MainPage;

        if (mainPage is null)
        {
            return (null, null);
        }

        Page? page = PageUtilities.GetCurrentPage(mainPage);
        return page is not null ? (page.Title, page.GetType()) : (null, null);
    }
}
