namespace RALSAREL.Common.Objects.Commercial.Cards
{
    ///<summary>Caridaki bilgilerin yazı alanındaki maskeleme yapılırken kullanılan maske tipini belirlemek için kullanılır.</summary>
    public enum ObjectTypeDescMask
    {
        /// <summary>
        /// Implicit numbering from 0; reordering members changes the mask that a stored value
        /// selects.
        /// </summary>
        Decimal,
        Integer,
        Percent,
        Phone,
        Iban
    }
}
