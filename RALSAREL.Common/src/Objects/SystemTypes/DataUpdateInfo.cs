/*
 * Carries one data change: the changed object's type and value, a DataUpdateOperationType, an
 * OrfAutoCompleteDataType, and a DeletedItemId that stays 0 unless set.
 */
using System;

namespace RALSAREL.Common.Objects.SystemTypes
{
    public class DataUpdateInfo
    {
        public Type UpdatedDataObjectType { get; set; }
        public object ObjectValue { get; set; }
        public DataUpdateOperationType OperationType { get; set; }
        public OrfAutoCompleteDataType DataType { get; set; }
        public int DeletedItemId { get; set; }
    }
}
