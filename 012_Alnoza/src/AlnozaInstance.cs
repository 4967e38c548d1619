/*
 * Static facade over the single IAlnoza held in _instance. Open and Close forward only when that
 * instance exists and reports itself initialized; otherwise they log and return. Deinitialize
 * tears the instance down and clears the field.
 */
namespace Alnoza
{
    using System;

    public class AlnozaInstance
    {
        public static bool IsInitialized
        {
            get
            { 
                return _instance != null && _instance.IsInitialized;
            }
        }
        public static IAlnoza _instance;
        public static EventHandler OnReady;

        private AlnozaInstance ()
        {
        }

        public static void Open() 
        {
            if (!IsInitialized) 
            {
                Console.WriteLine("Alnoza SDK: Alnoza has not been initialized yet");
                return;
            }

            _instance?.Open ();
        }

        public static void Close()
        {
            if (!IsInitialized) 
            {
                Console.WriteLine("Alnoza SDK: Alnoza has not been initialized yet");
                return;
            }

            _instance?.Close();
        }

        public static void UpdateParams(string jsonParams) 
        {
            // No IsInitialized check here: the call forwards whenever an instance is set.
            _instance?.UpdateParams(jsonParams);
        }

        public static void Deinitialize()
        {
            _instance?.Deinitialize();
            // Clearing the field after deinitializing keeps IsInitialized false until a new
            // instance is assigned.
            _instance = null;
        }
    }
}
