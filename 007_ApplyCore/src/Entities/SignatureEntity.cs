/*
 * Holds a signature as Base64 text and stamps DateTime with the local time whenever that text is
 * set, null included, so DateTime reflects the last assignment.
 */
using System;

namespace Apply.Core.Entities
{
    public class SignatureEntity
    {
        string _base64String;

        public string Base64String
        {
            get
            {
                return _base64String;
            }
            set
            {
                _base64String = value;
                DateTime = DateTime.Now;
            }
        }

        public DateTime DateTime { get; private set; }
    }
}
