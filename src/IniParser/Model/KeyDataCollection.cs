using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EditMyBlocks.IniParser.Model
{
    /// <summary>
    /// Keys of one section, in the order they were added
    /// </summary>
    public class KeyDataCollection : ICloneable, IEnumerable<KeyData>
    {
        private readonly List<KeyData> _keyData = new List<KeyData>();

        /// <summary>
        /// Value of the key, or null when there is none. Setting a missing key adds it.
        /// </summary>
        public string this[string keyName]
        {
            get
            {
                KeyData key = GetKeyData(keyName);
                return key == null ? null : key.Value;
            }
            set
            {
                KeyData key = GetKeyData(keyName);
                if (key == null)
                {
                    key = new KeyData(keyName);
                    _keyData.Add(key);
                }
                key.Value = value;
            }
        }

        /// <summary>
        /// Adds the key, or replaces the one with the same name
        /// </summary>
        public void SetKeyData(KeyData data)
        {
            int index = _keyData.FindIndex(k => k.KeyName == data.KeyName);
            if (index < 0) _keyData.Add(data);
            else _keyData[index] = data;
        }

        public KeyData GetKeyData(string keyName)
        {
            return _keyData.FirstOrDefault(k => k.KeyName == keyName);
        }

        public bool ContainsKey(string keyName)
        {
            return GetKeyData(keyName) != null;
        }

        public string[] Keys()
        {
            return _keyData.Select(k => k.KeyName).ToArray();
        }

        public object Clone()
        {
            KeyDataCollection copy = new KeyDataCollection();
            foreach (KeyData key in _keyData)
                copy._keyData.Add((KeyData)key.Clone());
            return copy;
        }

        public IEnumerator<KeyData> GetEnumerator()
        {
            return _keyData.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
