using System;
using System.Collections.Generic;

namespace EditMyBlocks.IniParser.Model
{
    /// <summary>
    /// Represents the information of a key (value and comments).
    /// </summary>
    public class KeyData : ICloneable
    {
        private List<string> _comments;
        private string _value;
        private string _keyName;

        /// <summary>
        /// Initializes the instance
        /// </summary>
        /// <param name="keyName"></param>
        public KeyData(string keyName)
        {
            // Null or empty names are rejected.
            if (String.IsNullOrEmpty(keyName))
                throw new ArgumentException("key name can not be empty");

            _comments = new List<string>();
            // Value starts as an empty string rather than null.
            _value = string.Empty;
            _keyName = keyName;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="ori"></param>
        public KeyData(KeyData ori)
        {
            _value = ori._value;
            _keyName = ori._keyName;
            // The comment list is copied, so editing the clone's comments leaves the original
            // untouched.
            _comments = new List<string>(ori._comments);
        }

        /// <summary>
        /// List of comments of this key-value pair. Comments goes just before
        /// the key value
        /// </summary>
        public List<string> Comments
        {
            get { return _comments; }
            // Stores a copy of the given list, while the getter returns the live list.
            set { _comments = new List<string>(value); }
        }

        /// <summary>
        /// Value for the key
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Name of the key
        /// </summary>
        public string KeyName
        {
            get { return _keyName; }
            // An empty string is ignored and the previous name is kept.
            set { if (value != string.Empty) _keyName = value; }
        }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns>New copy</returns>
        public object Clone()
        {
            // The copy constructor gives the clone its own comment list.
            return new KeyData(this);
        }
    }
}
