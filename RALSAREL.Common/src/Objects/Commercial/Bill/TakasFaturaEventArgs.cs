/*
 * Event payload pairing a list of OzetTakas rows with a TakasFaturaBilgisi header.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public class TakasFaturaEventArgs : EventArgs
    {
        public List<OzetTakas> KalemListesi { get; set; }
        public TakasFaturaBilgisi FaturaBilgisi { get; set; }
    }
}
