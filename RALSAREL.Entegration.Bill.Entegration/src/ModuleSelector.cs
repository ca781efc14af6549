/*
 * Turns a bill request's source company into a newly built integration object that can list bills,
 * fetch one bill's detail, or list warehouses, and converts stored numeric ids into the company
 * enum those objects are chosen by. The three factory methods switch on the request's
 * SourceCompany, and GetCariDepoCompony returns values of that same enum type. Two companies
 * branch further on ServiceVer, choosing a newer implementation when it is positive, and they do
 * so the same way in the list and detail factories. The list factory falls back to the
 * PharmacyWareHouse registry for companies without a hard-coded case, while the detail and
 * warehouse factories return null instead.
 */
using RALSAREL.Entegration.Bill.EDAK.Entegration;
using RALSAREL.Entegration.Bill.DILEK.Entegration;
using RALSAREL.Entegration.Bill.SELCUK.Entegration;
using RALSAREL.Entegration.Bill.AS.Entegration;
using RALSAREL.Entegration.Bill.ISKOOP.Entegration;
using RALSAREL.Entegration.Bill.Galenos.Entegration;
using RALSAREL.Entegration.Bill.Haseki.Entegration;
using RALSAREL.Entegration.Bill.AKAY.Entegration;
using RALSAREL.Entegration.Bill.ASYA.Entegration;
using RALSAREL.Entegration.Bill.BEDIRHANOGLU.Entegration;
using RALSAREL.Entegration.Bill.BIRLIK.Entegration;
using RALSAREL.Entegration.Bill.CEVELAN.Entegration;
using RALSAREL.Entegration.Bill.CINAR.Entegration;
using RALSAREL.Entegration.Bill.DAMLA.Entegration;
using RALSAREL.Entegration.Bill.DEMPA.Entegration;
using RALSAREL.Entegration.Bill.DUNDAR.Entegration;
using RALSAREL.Entegration.Bill.EMIN.Entegration;
using RALSAREL.Entegration.Bill.GRUPFARMA.Entegration;
using RALSAREL.Entegration.Bill.HERKUL.Entegration;
using RALSAREL.Entegration.Bill.KEREM.Entegration;
using RALSAREL.Entegration.Bill.LOKMAN.Entegration;
using RALSAREL.Entegration.Bill.ORTAANADOLU.Entegration;
using RALSAREL.Entegration.Bill.SEDEF.Entegration;
using RALSAREL.Entegration.Bill.SERRA.Entegration;
using RALSAREL.Entegration.Bill.YUSUFPASA.Entegration;
using RALSAREL.Entegration.Bill.ANAKENT.Entegration;
using RALSAREL.Entegration.Bill.BAHAR.Entegration;
using RALSAREL.Entegration.Bill.NAZLI.Entegration;
using RALSAREL.Entegration.Bill.ZIRVE.Entegration;
using RALSAREL.Entegration.Bill.ALSAT.Entegration;
using RALSAREL.Entegration.Bill.YENIGALENOSANKARA.Entegration;
using RALSAREL.Entegration.Bill.YASET.Entegration;
using RALSAREL.Entegration.Bill.NEVZAT.Entegration;
using RALSAREL.Entegration.Bill.BEK.Entegration;
using RALSAREL.Entegration.Bill.YEDITEPE.Entegration;
using RALSAREL.Entegration.Bill.GEK.Entegration;
using RALSAREL.Entegration.Bill.BOZTEPE.Entegration;
using RALSAREL.Entegration.Bill.IMAJ.Entegration;
using RALSAREL.Entegration.Bill.AFYON.Entegration;
using RALSAREL.Entegration.Bill.BASKENT.Entegration;
using RALSAREL.Entegration.Bill.RAD.Entegration;
using RALSAREL.Entegration.Bill.ANKAPHARMA.Entegration;
using RALSAREL.Entegration.Bill.ELIF.Entegration;
using RALSAREL.Entegration.Bill.DOGANLAR.Entegration;
using RALSAREL.Entegration.Bill.AFYONSIFA.Entegration;
using RALSAREL.Entegration.Bill.PHARMEDICA.Entegration;
using RALSAREL.Entegration.Bill.DENGE.Entegration;
using RALSAREL.Entegration.Bill.EGAS.Entegration;
using RALSAREL.Entegration.Bill.OKSIJEN.Entegration;
using RALSAREL.Entegration.Bill.GEMPAAVRUPA.Entegration;
using RALSAREL.Entegration.Bill.GEMPAANADOLU.Entegration;
using RALSAREL.Entegration.Bill.ANADOLUECZA.Entegration;
using RALSAREL.Entegration.Bill.FUTEITRIYAT.Entegration;
using RALSAREL.Entegration.Bill.NAZARMED.Entegration;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.CAGATAYMEDICAL;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SAGLIK;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.AVANTAJ;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SADECEECZANE;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DOGANARI;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SENOL;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DIRILIS;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DNAECZA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.TREND;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKIKTISADI;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SENTEZECZ;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.YUKSELITRIYAT;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ANADOLUITRIYAT;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.PAZARYERI.FARMAZON;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.BERENMEDIKAL;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ERCANPAZARLAMA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.FATIHECZA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.MADENECZA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ATBECZA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SANCAK;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.CAMECZA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.KIZILAY;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.YENIDOGAN;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DORAECZA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GOLGEITRIYAT;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKUTSEFATURA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKEFATURA;
using RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ALLIANCE;
using RALSAREL.Entegration.Bill.EDAKv2.Entegration;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.Commercial.Bill.Entegration;
using RALSAREL.Common.Objects.Commercial.Bill.Requests;
using RALSAREL.Entegration.Bill.BaseEntegration;

namespace RALSAREL.Entegration.Bill.Entegration
{
    /// <summary>
    /// Has no fields and only static methods, so nothing carries over between calls and the methods
    /// can be used in any order. Each method keeps its own list of cases, and a case added to one
    /// is not reflected in the others. A new company may therefore need entries in the list
    /// factory, the detail factory and the id converter.
    /// </summary>
    public class ModuleSelector
    {
        /// <summary>
        /// Picks the concrete list getter by Request.SourceCompany and, for two companies, by
        /// Request.ServiceVer, and returns it as BaseBillListGetter. Unlike GetBillDetailModule,
        /// the default branch here asks a registry for a getter instead of leaving the result null.
        /// A null Request yields null before any lookup, so callers must check for that.
        /// </summary>
        public static BaseBillListGetter GetBillListerModule(BaseBillRequest Request)
        {
            // Guards the property reads below, because reading SourceCompany on a null request
            // would throw a NullReferenceException. Since null is also the only failure signal
            // this method gives, a null result cannot by itself tell the caller what went wrong.
            if (Request == null)
                return null;

            // Starts null and is assigned by whichever branch matches. Every explicit case and the
            // default branch assign it, so for a non-null request the returned value is whatever
            // that branch produced.
            BaseBillListGetter tool = null;
            // Matching is by exact enum value, and each explicit case constructs a new getter with
            // new on every call, so no getter instance is shared between calls. The written order
            // of the cases does not affect which one runs, because a C# switch cannot hold two
            // cases with the same constant.
            switch (Request.SourceCompany)
            {
                case PharmacyWareHouses.EDAK:
                    // Any ServiceVer above zero selects the v2 list getter, while zero or a
                    // negative value keeps the original one. For example, ServiceVer 1 and
                    // ServiceVer 2 both give the v2 class, and ServiceVer 0 gives the older class.
                    // There is no third tier, so any higher version value also lands on the v2
                    // class unless another branch is added here.
                    if (Request.ServiceVer > 0)
                        tool = new RALSAREL.Entegration.Bill.EDAKv2.Entegration.BillListGetter();
                    else
                        tool = new RALSAREL.Entegration.Bill.EDAK.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.DILEK:
                    // Up to the first BaseEntegration.Entegrations case, each company gets the
                    // BillListGetter from its own project namespace with no version check. All
                    // these classes share the short name BillListGetter across the imported
                    // namespaces, so an unqualified name would be ambiguous and fail to compile.
                    // That is why every case spells out the fully qualified type.
                    tool = new RALSAREL.Entegration.Bill.DILEK.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.SELCUK:
                    tool = new RALSAREL.Entegration.Bill.SELCUK.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.AS:
                    tool = new RALSAREL.Entegration.Bill.AS.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ISKOOP:
                    tool = new RALSAREL.Entegration.Bill.ISKOOP.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.GALENOS:
                    tool = new RALSAREL.Entegration.Bill.Galenos.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.HASEKI:
                    tool = new RALSAREL.Entegration.Bill.Haseki.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.AKAY:
                    tool = new RALSAREL.Entegration.Bill.AKAY.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ASYA:
                    tool = new RALSAREL.Entegration.Bill.ASYA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.BEDIRHANOGLU:
                    tool = new RALSAREL.Entegration.Bill.BEDIRHANOGLU.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.BIRLIK:
                    tool = new RALSAREL.Entegration.Bill.BIRLIK.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.CEVELAN:
                    tool = new RALSAREL.Entegration.Bill.CEVELAN.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.CINAR:
                    tool = new RALSAREL.Entegration.Bill.CINAR.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.DAMLA:
                    tool = new RALSAREL.Entegration.Bill.DAMLA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.DEMPA:
                    tool = new RALSAREL.Entegration.Bill.DEMPA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.DUNDAR:
                    tool = new RALSAREL.Entegration.Bill.DUNDAR.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.EMIN:
                    tool = new RALSAREL.Entegration.Bill.EMIN.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.GRUPFARMA:
                    tool = new RALSAREL.Entegration.Bill.GRUPFARMA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.HERKUL:
                    tool = new RALSAREL.Entegration.Bill.HERKUL.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.KEREM:
                    tool = new RALSAREL.Entegration.Bill.KEREM.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.LOKMAN:
                    tool = new RALSAREL.Entegration.Bill.LOKMAN.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ORTAANADOLU:
                    tool = new RALSAREL.Entegration.Bill.ORTAANADOLU.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.SEDEF:
                    tool = new RALSAREL.Entegration.Bill.SEDEF.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.SERRA:
                    tool = new RALSAREL.Entegration.Bill.SERRA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.YUSUFPASA:
                    tool = new RALSAREL.Entegration.Bill.YUSUFPASA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ANAKENT:
                    tool = new RALSAREL.Entegration.Bill.ANAKENT.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.BAHAR:
                    tool = new RALSAREL.Entegration.Bill.BAHAR.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.NAZLI:
                    tool = new RALSAREL.Entegration.Bill.NAZLI.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ZIRVE:
                    tool = new RALSAREL.Entegration.Bill.ZIRVE.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ALSAT:
                    tool = new RALSAREL.Entegration.Bill.ALSAT.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.YENIGALENOSANKARA:
                    tool = new RALSAREL.Entegration.Bill.YENIGALENOSANKARA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.YASET:
                    tool = new RALSAREL.Entegration.Bill.YASET.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.NEVZAT:
                    tool = new RALSAREL.Entegration.Bill.NEVZAT.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.BEK:
                    tool = new RALSAREL.Entegration.Bill.BEK.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.YEDITEPE:
                    tool = new RALSAREL.Entegration.Bill.YEDITEPE.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.GEK:
                    // Uses the same version rule as the first case. A ServiceVer above zero picks
                    // the getter from BaseEntegration.Entegrations, and zero or less picks the
                    // older getter from the company's own project. GetBillDetailModule applies the
                    // same rule, so for a given ServiceVer the list and detail objects come from
                    // the same family.
                    if (Request.ServiceVer > 0)
                    {
                        tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKEFATURA.BillListGetter();
                    }
                    else
                        tool = new RALSAREL.Entegration.Bill.GEK.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.BOZTEPE:
                    tool = new RALSAREL.Entegration.Bill.BOZTEPE.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.IMAJ:
                    tool = new RALSAREL.Entegration.Bill.IMAJ.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.AFYON:
                    tool = new RALSAREL.Entegration.Bill.AFYON.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.BASKENT:
                    tool = new RALSAREL.Entegration.Bill.BASKENT.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.RAD:
                    tool = new RALSAREL.Entegration.Bill.RAD.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ANKAPHARMA:
                    tool = new RALSAREL.Entegration.Bill.ANKAPHARMA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ELIF:
                    tool = new RALSAREL.Entegration.Bill.ELIF.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.DOGANLAR:
                    tool = new RALSAREL.Entegration.Bill.DOGANLAR.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.AFYONSIFA:
                    tool = new RALSAREL.Entegration.Bill.AFYONSIFA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.PHARMEDICA:
                    tool = new RALSAREL.Entegration.Bill.PHARMEDICA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.DENGE:
                    tool = new RALSAREL.Entegration.Bill.DENGE.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.EGAS:
                    tool = new RALSAREL.Entegration.Bill.EGAS.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.OKSIJEN:
                    tool = new RALSAREL.Entegration.Bill.OKSIJEN.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.GEMPAAVRUPA:
                    tool = new RALSAREL.Entegration.Bill.GEMPAAVRUPA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.GEMPAANADOLU:
                    tool = new RALSAREL.Entegration.Bill.GEMPAANADOLU.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.ANADOLUECZA:
                    tool = new RALSAREL.Entegration.Bill.ANADOLUECZA.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.FUTEITRIYAT:
                    tool = new RALSAREL.Entegration.Bill.FUTEITRIYAT.Entegration.BillListGetter();
                    break;
                case PharmacyWareHouses.NAZARMED:
                    tool = new RALSAREL.Entegration.Bill.NAZARMED.Entegration.BillListGetter();
                    break;
                // From this case through the last explicit one, every getter type is declared
                // under BaseEntegration.Entegrations rather than in a per-company project
                // namespace. Only where the class is declared differs, since all are assigned to
                // the same BaseBillListGetter variable.
                case PharmacyWareHouses.CAGATAYMEDICAL:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.CAGATAYMEDICAL.BillListGetter();
                    break;
                case PharmacyWareHouses.SAGLIK:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SAGLIK.BillListGetter();
                    break;
                case PharmacyWareHouses.AVANTAJ:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.AVANTAJ.BillListGetter();
                    break;
                case PharmacyWareHouses.SADECEECZANE:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SADECEECZANE.BillListGetter();
                    break;
                case PharmacyWareHouses.DOGANARI:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DOGANARI.BillListGetter();
                    break;
                case PharmacyWareHouses.SENOL:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SENOL.BillListGetter();
                    break;
                case PharmacyWareHouses.DIRILIS:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DIRILIS.BillListGetter();
                    break;
                case PharmacyWareHouses.DNAECZA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DNAECZA.BillListGetter();
                    break;
                case PharmacyWareHouses.TREND:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.TREND.BillListGetter();
                    break;
                case PharmacyWareHouses.GEKIKTISADI:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKIKTISADI.BillListGetter();
                    break;
                case PharmacyWareHouses.SENTEZECZ:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SENTEZECZ.BillListGetter();
                    break;
                case PharmacyWareHouses.YUKSELITRIYAT:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.YUKSELITRIYAT.BillListGetter();
                    break;
                case PharmacyWareHouses.ANADOLUITRIYAT:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ANADOLUITRIYAT.BillListGetter();
                    break;
                // This getter sits one namespace level deeper than its neighbours, so the enum
                // member name and the last namespace segment differ. Searching the code by the
                // enum name alone will not find the class.
                case PharmacyWareHouses.PAZARYERI:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.PAZARYERI.FARMAZON.BillListGetter();
                    break;
                case PharmacyWareHouses.BERENMEDIKAL:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.BERENMEDIKAL.BillListGetter();
                    break;
                case PharmacyWareHouses.ERCANPAZARLAMA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ERCANPAZARLAMA.BillListGetter();
                    break;
                case PharmacyWareHouses.FATIHECZA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.FATIHECZA.BillListGetter();
                    break;
                case PharmacyWareHouses.MADENECZA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.MADENECZA.BillListGetter();
                    break;
                case PharmacyWareHouses.GEKUTSEFATURA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKUTSEFATURA.BillListGetter();
                    break;
                case PharmacyWareHouses.GOLGEITRIYAT:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GOLGEITRIYAT.BillListGetter();
                    break;
                case PharmacyWareHouses.DORAECZA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.DORAECZA.BillListGetter();
                    break;
                case PharmacyWareHouses.YENIDOGAN:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.YENIDOGAN.BillListGetter();
                    break;
                case PharmacyWareHouses.KIZILAY:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.KIZILAY.BillListGetter();
                    break;
                case PharmacyWareHouses.CAMECZA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.CAMECZA.BillListGetter();
                    break;
                case PharmacyWareHouses.SANCAK:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.SANCAK.BillListGetter();
                    break;
                case PharmacyWareHouses.ATBECZA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ATBECZA.BillListGetter();
                    break;
                default:
                    // Reached by any company without an explicit case above. That includes members
                    // GetCariDepoCompony can return that this switch does not list: ids 39, 45 and
                    // 49 map to such members. The company is looked up in the PharmacyWareHouse
                    // registry, and the object found there is asked to create the list getter.
                    // What happens for a company the registry does not know is decided inside
                    // GetPharmacyWareHouse, not here.
                    tool = BaseEntegration.PharmacyWareHouse.GetPharmacyWareHouse(Request.SourceCompany).createBillListGetter();
                    break;
            }
            // Returns whatever the matched branch set. Unlike the detail and warehouse factories,
            // a non-null request never leaves this variable untouched, because the default branch
            // assigns it too.
            return tool;
        }

        /// <summary>
        /// Returns a detail getter for the request's company, using the same ServiceVer rule as the
        /// list factory for the two versioned companies. This switch lists fewer companies than
        /// GetBillListerModule and its default does nothing. So a company that has a list getter
        /// may still get null here, and a null result can mean either a null request or a company
        /// with no case below.
        /// </summary>
        public static BaseBillDetailGetter GetBillDetailModule(BaseBillRequest Request)
        {
            // Same early exit as in the list factory: the switch below reads properties of
            // Request, so a null request must stop here.
            if (Request == null)
                return null;

            // Stays null when the default branch runs, which is the only route to a null result
            // for a non-null request.
            BaseBillDetailGetter tool = null;

            // Some companies with a list case have no case here and fall to the default with a
            // null result. For instance, the members returned for ids 26 and 28 by
            // GetCariDepoCompony both get list getters but no detail getter.
            switch (Request.SourceCompany)
            {
                case PharmacyWareHouses.EDAK:
                    // ServiceVer above zero selects the v2 detail getter, and zero or less the
                    // original. This matches the list factory, so with ServiceVer 1 both the list
                    // and detail objects come from the v2 namespace.
                    if (Request.ServiceVer > 0)
                        tool = new RALSAREL.Entegration.Bill.EDAKv2.Entegration.BillDetailGetter();
                    else
                        tool = new RALSAREL.Entegration.Bill.EDAK.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.DILEK:
                    // As with the list getters, the short name BillDetailGetter repeats across the
                    // imported namespaces, so each case names its type in full.
                    tool = new RALSAREL.Entegration.Bill.DILEK.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.SELCUK:
                    tool = new RALSAREL.Entegration.Bill.SELCUK.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.ISKOOP:
                    tool = new RALSAREL.Entegration.Bill.ISKOOP.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.HASEKI:
                    tool = new RALSAREL.Entegration.Bill.Haseki.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.AKAY:
                    tool = new RALSAREL.Entegration.Bill.AKAY.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.ASYA:
                    tool = new RALSAREL.Entegration.Bill.ASYA.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.BEDIRHANOGLU:
                    tool = new RALSAREL.Entegration.Bill.BEDIRHANOGLU.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.BIRLIK:
                    tool = new RALSAREL.Entegration.Bill.BIRLIK.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.CEVELAN:
                    tool = new RALSAREL.Entegration.Bill.CEVELAN.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.CINAR:
                    tool = new RALSAREL.Entegration.Bill.CINAR.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.DAMLA:
                    tool = new RALSAREL.Entegration.Bill.DAMLA.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.DEMPA:
                    tool = new RALSAREL.Entegration.Bill.DEMPA.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.DUNDAR:
                    tool = new RALSAREL.Entegration.Bill.DUNDAR.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.EMIN:
                    tool = new RALSAREL.Entegration.Bill.EMIN.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.GRUPFARMA:
                    tool = new RALSAREL.Entegration.Bill.GRUPFARMA.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.KEREM:
                    tool = new RALSAREL.Entegration.Bill.KEREM.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.LOKMAN:
                    tool = new RALSAREL.Entegration.Bill.LOKMAN.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.ORTAANADOLU:
                    tool = new RALSAREL.Entegration.Bill.ORTAANADOLU.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.SEDEF:
                    tool = new RALSAREL.Entegration.Bill.SEDEF.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.SERRA:
                    tool = new RALSAREL.Entegration.Bill.SERRA.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.YUSUFPASA:
                    tool = new RALSAREL.Entegration.Bill.YUSUFPASA.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.ANAKENT:
                    tool = new RALSAREL.Entegration.Bill.ANAKENT.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.BAHAR:
                    tool = new RALSAREL.Entegration.Bill.BAHAR.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.NAZLI:
                    tool = new RALSAREL.Entegration.Bill.NAZLI.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.ZIRVE:
                    tool = new RALSAREL.Entegration.Bill.ZIRVE.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.YENIGALENOSANKARA:
                    tool = new RALSAREL.Entegration.Bill.YENIGALENOSANKARA.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.YASET:
                    tool = new RALSAREL.Entegration.Bill.YASET.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.BEK:
                    tool = new RALSAREL.Entegration.Bill.BEK.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.GEK:
                    // Versioned like its list counterpart. With ServiceVer 0 both the list and
                    // detail objects come from the company's own project, and with ServiceVer 1
                    // both come from BaseEntegration.Entegrations.
                    if (Request.ServiceVer > 0)
                    {
                        tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKEFATURA.BillDetailGetter();
                    }
                    else
                        tool = new RALSAREL.Entegration.Bill.GEK.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.BOZTEPE:
                    tool = new RALSAREL.Entegration.Bill.BOZTEPE.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.IMAJ:
                    tool = new RALSAREL.Entegration.Bill.IMAJ.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.AFYON:
                    tool = new RALSAREL.Entegration.Bill.AFYON.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.BASKENT:
                    tool = new RALSAREL.Entegration.Bill.BASKENT.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.RAD:
                    tool = new RALSAREL.Entegration.Bill.RAD.Entegration.BillDetailGetter();
                    break;
                case PharmacyWareHouses.AVANTAJ:
                    tool = new RALSAREL.Entegration.Bill.AVANTAJ.Entegration.BillDetailGetter();
                    break;
                // These last two cases take their detail getters from
                // BaseEntegration.Entegrations. Most other companies whose list getters live under
                // that namespace have no case here, so the default leaves them with null.
                case PharmacyWareHouses.GEKUTSEFATURA:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKUTSEFATURA.BillDetailGetter();
                    break;
                case PharmacyWareHouses.GEKIKTISADI:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.GEKIKTISADI.BillDetailGetter();
                    break;
                // Has no registry fallback, unlike the list factory, so an unlisted company leaves
                // tool null.
                default:
                    break;
            }
            // Either a newly created detail getter or null for an unlisted company; a null request
            // never reaches this line because it returned earlier.
            return tool;
        }

        /// <summary>
        /// Returns a warehouses getter for the request's source company. Only one company has an
        /// implementation, so every other SourceCompany value, and a null request, gives null. The
        /// parameter is a WarehousesRequest rather than a BaseBillRequest, and ServiceVer is not
        /// read here.
        /// </summary>
        public static BaseWarehousesGetter GetWarehousesModule(WarehousesRequest Request)
        {
            if (Request == null)
                return null;

            // Stays null, and is the result, for every company except the single listed one.
            BaseWarehousesGetter tool = null;

            switch (Request.SourceCompany)
            {
                // The only source with a warehouses implementation. Its object comes from
                // BaseEntegration.Entegrations and is newly constructed on every call.
                case PharmacyWareHouses.ALLIANCE:
                    tool = new RALSAREL.Entegration.Bill.BaseEntegration.Entegrations.ALLIANCE.AllianceWarehouses();
                    break;
                // All other companies fall through with tool still null.
                default:
                    break;
            }
            // Either the single implementation or null. The result alone does not let the caller
            // tell a null request from an unsupported company.
            return tool;
        }

        /// <summary>
        /// Converts a stored numeric id into the PharmacyWareHouses value that the factory methods
        /// switch on. Ids 21, 23, and 25 to 106 except 52 are hard-coded. Anything else, including
        /// zero and negative numbers, is cast and handed to the registry. No id is rejected here:
        /// the method either returns an enum value or passes on whatever the registry lookup does.
        /// </summary>
        public static PharmacyWareHouses GetCariDepoCompony(int id)
        {
            // Cases match by value, so their written order has no effect. That order is 21, then
            // 59 and 60, then 23 onward, with 98 written before 97. For example, id 60 returns the
            // member on the third case even though smaller ids follow it, and id 97 returns the
            // member on the case just below id 98.
            switch (id)
            {
                case 21://EDAK
                    return PharmacyWareHouses.EDAK;
                case 59:// NEVZAT
                    return PharmacyWareHouses.NEVZAT;
                case 60: //BEK
                    return PharmacyWareHouses.BEK;
                case 23: // DILEK
                    return PharmacyWareHouses.DILEK;
                case 25: // SELCUK
                    return PharmacyWareHouses.SELCUK;
                case 26: // AS
                    return PharmacyWareHouses.AS;
                case 27: // İSKOOP
                    return PharmacyWareHouses.ISKOOP;
                case 28: // GALENOS
                    return PharmacyWareHouses.GALENOS;
                case 29: // HASEKI
                    return PharmacyWareHouses.HASEKI;
                case 30: // AKAY
                    return PharmacyWareHouses.AKAY;
                case 31: // ASYA
                    return PharmacyWareHouses.ASYA;
                case 32: // BEDİRHANOĞLU
                    return PharmacyWareHouses.BEDIRHANOGLU;
                case 33: // BİRLİK
                    return PharmacyWareHouses.BIRLIK;
                case 34: // CEVELAN
                    return PharmacyWareHouses.CEVELAN;
                case 35: // CİNAR
                    return PharmacyWareHouses.CINAR;
                case 36: // DAMLA
                    return PharmacyWareHouses.DAMLA;
                case 37: // DEMPA
                    return PharmacyWareHouses.DEMPA;
                case 38: // DUNDAR
                    return PharmacyWareHouses.DUNDAR;
                // Ids 39, 45 and 49 return members that have no explicit case in either factory
                // above. A request carrying one of these members reaches the registry default in
                // GetBillListerModule and gets null from GetBillDetailModule.
                case 39: // EGE
                    return PharmacyWareHouses.EGE;
                case 40: // EMİN
                    return PharmacyWareHouses.EMIN;
                case 41: // GRUPFARMA
                    return PharmacyWareHouses.GRUPFARMA;
                case 42: // HERKUL
                    return PharmacyWareHouses.HERKUL;
                case 43: // KEREM
                    return PharmacyWareHouses.KEREM;
                case 44: // LOKMAN
                    return PharmacyWareHouses.LOKMAN;
                case 45: // GAZİANTEP
                    return PharmacyWareHouses.GAZIANTEP;
                case 46: // ORTA ANADOLU
                    return PharmacyWareHouses.ORTAANADOLU;
                case 47: // SEDEF
                    return PharmacyWareHouses.SEDEF;
                case 48: // SERRA
                    return PharmacyWareHouses.SERRA;
                case 49: // ŞİMŞEK
                    return PharmacyWareHouses.SIMSEK;
                case 50: // YUSUFPAŞA
                    return PharmacyWareHouses.YUSUFPASA;
                case 51: // ANAKENT
                    return PharmacyWareHouses.ANAKENT;
                // Id 52 has no case between 51 and 53. It falls to the default branch and is
                // resolved through the cast and the registry lookup, like ids 22 and 24.
                case 53: // BAHAR
                    return PharmacyWareHouses.BAHAR;
                case 54: // ZİRVE
                    return PharmacyWareHouses.ZIRVE;
                case 55: // NAZLI
                    return PharmacyWareHouses.NAZLI;
                case 56: // ALSAT
                    return PharmacyWareHouses.ALSAT;
                case 57: // Yeni Galenos Ankara
                    return PharmacyWareHouses.YENIGALENOSANKARA;
                case 58: // YASET
                    return PharmacyWareHouses.YASET;
                case 61: // YEDİTEPE
                    return PharmacyWareHouses.YEDITEPE;
                case 62: // GEK
                    return PharmacyWareHouses.GEK;
                case 63: // BOZTEPE
                    return PharmacyWareHouses.BOZTEPE;
                case 64: // İMAJ
                    return PharmacyWareHouses.IMAJ;
                case 65: // AFYON 
                    return PharmacyWareHouses.AFYON;
                case 66: // BAŞKENT
                    return PharmacyWareHouses.BASKENT;
                case 67: // RAD
                    return PharmacyWareHouses.RAD;
                case 68: // ANKAPHARMA
                    return PharmacyWareHouses.ANKAPHARMA;
                case 69: // ELİF
                    return PharmacyWareHouses.ELIF;
                case 70: // DOĞANLAR
                    return PharmacyWareHouses.DOGANLAR;
                case 71: // AFYON ŞİFA
                    return PharmacyWareHouses.AFYONSIFA;
                case 72: // PHARMEDICA
                    return PharmacyWareHouses.PHARMEDICA;
                case 73: // DENGE
                    return PharmacyWareHouses.DENGE;
                case 74: // EGAS
                    return PharmacyWareHouses.EGAS;
                case 75: // OKSİJEN
                    return PharmacyWareHouses.OKSIJEN;
                case 76: // GEMPA AVRUPA
                    return PharmacyWareHouses.GEMPAAVRUPA;
                case 77: // GEMPA ANADOLU
                    return PharmacyWareHouses.GEMPAANADOLU;
                case 78: // ANADOLU ECZA
                    return PharmacyWareHouses.ANADOLUECZA;
                case 79: // FUTEİTRİYAT
                    return PharmacyWareHouses.FUTEITRIYAT;
                case 80: // NAZARMED
                    return PharmacyWareHouses.NAZARMED;
                // From id 81 on, every returned member is one whose list getter
                // GetBillListerModule takes from BaseEntegration.Entegrations.
                case 81: // SAĞLIK DEPOSU
                    return PharmacyWareHouses.SAGLIK;
                case 82: // ÇAĞATAY MEDİCAL
                    return PharmacyWareHouses.CAGATAYMEDICAL;
                case 83: // Avantaj
                    return PharmacyWareHouses.AVANTAJ;
                case 84: // Sadece Eczane
                    return PharmacyWareHouses.SADECEECZANE;
                case 85: // Doğan Arı
                    return PharmacyWareHouses.DOGANARI;
                case 86: // Şenol
                    return PharmacyWareHouses.SENOL;
                case 87: // Diriliş
                    return PharmacyWareHouses.DIRILIS;
                case 88: // DNA Ecza
                    return PharmacyWareHouses.DNAECZA;
                case 89: // Trend
                    return PharmacyWareHouses.TREND;
                case 90: // GEK IKTISADI
                    return PharmacyWareHouses.GEKIKTISADI;
                case 91: // Sentez Ecz
                    return PharmacyWareHouses.SENTEZECZ;
                case 92: // Yüksel İtriyat
                    return PharmacyWareHouses.YUKSELITRIYAT;
                case 93: // Anadolu İtriyat
                    return PharmacyWareHouses.ANADOLUITRIYAT;
                case 94: // Pazaryeri
                    return PharmacyWareHouses.PAZARYERI;
                case 95: // Beren Medikal
                    return PharmacyWareHouses.BERENMEDIKAL;
                case 96: // Ercan Pazarlama
                    return PharmacyWareHouses.ERCANPAZARLAMA;
                case 98: // FatihEcza
                    return PharmacyWareHouses.FATIHECZA;
                case 97: // MadenEcza
                    return PharmacyWareHouses.MADENECZA;
                case 99: // Gek Uts e Fatura
                    return PharmacyWareHouses.GEKUTSEFATURA;
                case 100: // Gölge İtriyat
                    return PharmacyWareHouses.GOLGEITRIYAT;
                case 101: // Dora 
                    return PharmacyWareHouses.DORAECZA;
                case 102: // Yeni Doğan
                    return PharmacyWareHouses.YENIDOGAN;
                case 103: // Kızılay
                    return PharmacyWareHouses.KIZILAY;
                case 104: // Çam
                    return PharmacyWareHouses.CAMECZA;
                case 105: // Sancak
                    return PharmacyWareHouses.SANCAK;
                case 106: // ATBECZA
                    return PharmacyWareHouses.ATBECZA;
                // Reached by every id below 21, by 22, 24 and 52, and by every id above 106. This
                // method has no second fallback, so how an id the registry cannot resolve is
                // handled is decided entirely by GetPharmacyWareHouse and
                // GetPharmacyWareHouseEnum.
                default:
                    // Unknown ids are cast straight to RALSARELWarehouseCodes and resolved by the
                    // registry. The result therefore depends on the numeric values of that enum
                    // agreeing with the stored account ids.
                    return BaseEntegration.PharmacyWareHouse.GetPharmacyWareHouse((RALSARELWarehouseCodes)id).GetPharmacyWareHouseEnum();
            }
        }
    }
}
