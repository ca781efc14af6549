/*
 * Request with a list of Tarih_DateCurrency items and a separate decimal list; nothing here links
 * their lengths.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
   public class KurBilgiInsertUpdateListRequet : BaseBusinessRequest
    {
       public List<Tarih_DateCurrency> KurList { get; set; }

       public List<Decimal> KurDeger { get; set; }


    }
}
