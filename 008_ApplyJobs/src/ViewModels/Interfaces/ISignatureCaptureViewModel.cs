/*
 * Defines a signature screen that submits the signature as a byte array or skips it, with
 * Initialize overloads for a SolroRiaJobEntity or a DeliveryJobEntity.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Utils;

namespace Apply.Jobs.ViewModels.Interfaces
{
    public interface ISignatureCaptureViewModel : IViewModel
    {
        AsyncRelayCommand<byte[]> SubmitSignatureCommand { get; }

        AsyncRelayCommand SkipSignatureCommand { get; }

        void Initialize(SolroRiaJobEntity blendJob);

        void Initialize(DeliveryJobEntity deliveryJob);

        bool IsSkipVisible { get; }
    }
}
