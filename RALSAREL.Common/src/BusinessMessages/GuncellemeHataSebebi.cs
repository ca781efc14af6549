/*
 * Defines one reason value, UygunOlmayanKaldirilmisKarekod, whose implicit underlying value is 0.
 */
namespace RALSAREL.Common.BusinessMessages
{
    public enum GuncellemeHataSebebi
    {
        UygunOlmayanKaldirilmisKarekod
    }
}
