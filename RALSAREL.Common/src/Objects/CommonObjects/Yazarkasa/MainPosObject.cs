/*
 * Base for POS entries, holding an Index and Name. Its only constructor takes both, so every
 * subclass must pass them through base(index, name).
 */
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Yazarkasa
{
    public class MainPosObject
    {
        public int Index { get; set; }
        public string Name { get; set; }

        public MainPosObject(int index, string name)
        {
            Index = index;
            Name = name;
        }
    }
}
