/*
 * Reports the current page as a name paired with its view Type.
 */
using System;

namespace Apply.Base.Services.Interfaces
{
   public interface IPageUtilityService
    {
        (string pageName, Type viewType) GetCurrentPage();
    }
}
