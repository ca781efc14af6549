/*
 * Collects code-to-text pairs in one shared dictionary. AddKofre ignores a key that is already
 * present, so the first value stored for a key wins.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.StaticData
{
    public static class Kofreler
    {
        static Dictionary<int, string> _Kofreler = new Dictionary<int, string>();

        public static Dictionary<int, string> KofreListesi
        {
            get { return _Kofreler; }
        }

        public static void AddKofre(int _key, string _value)
        {
            if (!_Kofreler.ContainsKey(_key))
            {
                _Kofreler.Add(_key, _value);
            }
        }
    }
}
