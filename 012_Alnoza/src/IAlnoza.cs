namespace Alnoza
{
    using Newtonsoft.Json;

    /// <summary>
    /// Implemented per platform; AlnozaInstance forwards its static calls to it.
    /// </summary>
    public interface IAlnoza
    {
        void Open();
        void Close();
        void UpdateParams(string jsonParams);
        bool IsInitialized { get; }
        void Deinitialize();
    }
}
