/*
 * Wraps the file picker, the media plugin and permission checks so that a user's pick becomes chat
 * attachments, each with a file name and an open read stream. Both public methods first make sure
 * the needed permission is granted, asking for it if it is not. If the user refuses, they open the
 * app's settings screen and return null. Callers therefore have to treat null as "nothing picked".
 */
using Apply.Base.Services.Interfaces;
using Apply.Chat.Services.Interfaces;
using Apply.Core;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Apply.Chat.Services
{
    public class AttachmentService : IAttachmentService
    {
        #region Private Fields

        /// <summary>
        /// Shared by every photo pick, so each request asks the plugin for medium-size images.
        /// </summary>
        private static readonly PickMediaOptions PickMediaOptions = new PickMediaOptions
        {
            PhotoSize = PhotoSize.Medium
        };

        private readonly IFileService _filePicker;
        private readonly IPermissionService _permissionService;
        private readonly ILauncherService _launcherService;
        private readonly IMedia _media;

        #endregion Private Fields

        #region Constructors

        public AttachmentService(
            IFileService filePicker,
            IPermissionService permissionService,
            ILauncherService launcherService,
            IMedia media)
        {
            _filePicker = filePicker;
            _permissionService = permissionService;
            _launcherService = launcherService;
            _media = media;
        }

        #endregion Constructors

        #region Private Helper Methods

        /// <summary>
        /// Checks first and prompts only when the permission is not already granted, so a granted
        /// permission never shows a dialog; the answer to the request is returned as is.
        /// </summary>
        private async Task<bool> HasPermissionAsync(Permission permission)
        {
            var hasPermission = await _permissionService.CheckAsync(permission);

            if (!hasPermission)
            {
                hasPermission = await _permissionService.RequestAsync(permission);
            }
            
            return hasPermission;
        }

        #endregion Private Helper Methods

        #region Public Methods

        public async Task<SkyAttachmentEntity> GetFileAsync()
        {
            if (!await HasPermissionAsync(Permission.Storage))
            {
                _launcherService.ShowSettingsUI();
                return null;
            }

            var file = await _filePicker.PickFileAsync();
            // A cancelled pick and a file with a blank name both give null, the same result as a
            // refused permission.
            if (string.IsNullOrWhiteSpace(file?.FileName))
            {
                return null;
            }

            // The stream is opened here and handed to the caller inside the entity; nothing in
            // this class disposes it.
            return new SkyAttachmentEntity
            {
                FileName = file.FileName,
                Stream = await file.OpenReadAsync()
            };
        }

        public async Task<IList<SkyAttachmentEntity>> GetPhotosAsync()
        {
            if (!await HasPermissionAsync(Permission.Photos))
            {
                _launcherService.ShowSettingsUI();
                return null;
            }

            if (!await _media.Initialize() || !_media.IsPickPhotoSupported)
            {
                return null;
            }

            var files = await _media.PickPhotosAsync(PickMediaOptions);

            // Photos without a path are dropped. ToArray runs the projection once, so each stream
            // is opened a single time here and not again on every enumeration. A null pick result
            // passes through as null.
            return files?
                .Where(x => !string.IsNullOrWhiteSpace(x.Path))
                .Select(x => new SkyAttachmentEntity
                {
                    FileName = Path.GetFileName(x.Path),
                    Stream = x.GetStreamWithImageRotatedForExternalStorage()
                })
                .ToArray();
        }

        #endregion Public Methods
    }
}
