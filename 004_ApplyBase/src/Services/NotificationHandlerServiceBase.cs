/*
 * Base class for push-notification handlers; it turns a notification payload into a success toast.
 * The payload keys depend on the platform: "body" and "title" on Android, the dotted
 * "aps.alert.body" and "aps.alert.title" on iOS. Any other platform throws
 * ArgumentOutOfRangeException. The body is preferred and the title is the fallback.
 */
namespace Apply.Base.Services;

using Apply.Base.Services.Interfaces;
using Apply.Core.Enumerations;
using Prism.AppModel;
using Prism.Services;
using System;
using System.Collections.Generic;

public abstract class NotificationHandlerServiceBase
{
    private readonly IDisplayService _displayService;
    private readonly IDeviceService _deviceService;

    protected NotificationHandlerServiceBase(IDisplayService displayService, IDeviceService deviceService)
    {
        _displayService = displayService;
        _deviceService = deviceService;
    }

    protected void ShowNotificationMessage(IDictionary<string, object?> dataDictionary)
    {
        (string messageKey, string titleKey) = GetMessageKeys(_deviceService.RuntimePlatform);

        // Both keys must be present even when only one is used. For example, an Android payload
        // with "body" but no "title" shows nothing.
        if (!dataDictionary.ContainsKey(messageKey) || !dataDictionary.ContainsKey(titleKey))
        {
            return;
        }

        // For example, a body of "  " and a title of "Hi" gives "Hi". A null or blank title then
        // gives null, and nothing is shown.
        string? message = GetDisplayMessage(messageKey, titleKey, dataDictionary);

        if (string.IsNullOrWhiteSpace(message))
        {
            return;
        }

        // Always shown as Success, so the toast lasts the short duration and has a green button.
        _displayService.ShowToastMessage(message, NotificationType.Success);
    }

    private static (string messageKey, string titleKey) GetMessageKeys(
        RuntimePlatform runtimePlatform) =>
        runtimePlatform switch
        {
            RuntimePlatform.Android => ("body", "title"),
            RuntimePlatform.iOS => ("aps.alert.body", "aps.alert.title"),
            _ => throw new ArgumentOutOfRangeException(nameof(runtimePlatform))
        };

    private static string? GetDisplayMessage(string messageKey,
        string titleKey, IDictionary<string, object?> dataDictionary) =>
        TryGetValue(messageKey, dataDictionary) switch
        {
            {} messageValue when !string.IsNullOrWhiteSpace(messageValue) => messageValue,
            _ => TryGetValue(titleKey, dataDictionary) switch
            {
                {} titleValue when !string.IsNullOrWhiteSpace(titleValue) => titleValue,
                _ => null
            }
        };

    /// <summary>
    /// A missing key and a null value both give null; other values use ToString.
    /// </summary>
    private static string? TryGetValue(string key, IDictionary<string, object?> dataDictionary) =>
        dataDictionary.TryGetValue(key, out object? value) ? value?.ToString() : null;
}
