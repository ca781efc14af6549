/*
 * Numbered 0 to 10 without gaps. The five CariAutoComponent members take 2 to 6, and
 * NumericIntergerInput (0) is the default.
 */
using System;

namespace RALSAREL.Common.Objects.Filters
{
    public enum ComponentTipi
    {
        NumericIntergerInput=0,
        NumericDecimalInput=1,
        CariAutoComponentKullanici=2,
        CariAutoComponentDepo=3,
        CariAutoComponentKurum=4,
        CariAutoComponentDoktor=5,
        CariAutoComponentHasta=6,
        StaticCombobox=7,
        DateTime=8,
        ProductAutoComponent=9,
        TextBox=10
    }
}
