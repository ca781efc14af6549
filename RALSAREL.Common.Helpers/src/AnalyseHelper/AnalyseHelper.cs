/*
 * Mines association rules between product ids from sales data using the Apriori method.
 * AprioriUygula turns each sale into a set of nonzero product ids and counts the single ids. It
 * then repeatedly joins the current level's frequent sets into larger candidates, counts each
 * candidate against every sale and keeps those meeting the minimum count, until no candidate is
 * produced. All frequent sets and their counts gather in one dictionary keyed by id lists through
 * ListComparer. Each set with two or more ids is then split into rules whose confidence comes from
 * those counts, and the join relies on every key list being in ascending order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Objects.CommonObjects.Selling;

namespace RALSAREL.Common.Helpers.AnalyseHelper
{
    public static class AnalyseHelper
    {
        public static KofreAnalizSonuc AprioriUygula(KofreAnalizVeri kofreAnalizVeri, double minFrekansYuzde, double guven)
        {
            KofreAnalizSonuc kuralListesi = null;
            // Holds every frequent set of every size with its sale count; rule generation reads
            // confidences only from here.
            Dictionary<List<int>, int> sikGorulenObjeler = new Dictionary<List<int>, int>(new ListComparer());
            // Each sale's ids are stored as dictionary keys so that FrekansAl can test membership
            // by key lookup; the values are unused.
            List<Dictionary<int, int>> islemler = new List<Dictionary<int, int>>();
            int minFrekans = 0;
            // Holds only the frequent sets of the latest size, which are the input for the next
            // join.
            Dictionary<List<int>, int> geciciSikObjeler = new Dictionary<List<int>, int>(new ListComparer());
            Dictionary<List<int>, int> adaylar = new Dictionary<List<int>, int>(new ListComparer());
            Dictionary<int, int> sikGorulenTekli = new Dictionary<int, int>();
            foreach (var satisBilgi in kofreAnalizVeri.SatisBilgiler)
            {
                List<int> itemSetlist = new List<int>();
                Dictionary<int, int> itemsDictionary = new Dictionary<int, int>();
                foreach (var item in satisBilgi.UrunIdList)
                {
                    // Id 0 is skipped and never counted.
                    if (item != 0)
                    {
                        itemSetlist.Add(item);
                        // Dictionary.Add throws if the same product id appears twice in one sale.
                        itemsDictionary.Add(item, 0);
                    }
                }
                itemSetlist = itemSetlist.OrderBy(x => x).ToList();
                islemler.Add(itemsDictionary);
                foreach (int item in itemSetlist)
                {
                    if (sikGorulenTekli.ContainsKey(item))
                        sikGorulenTekli[item]++;
                    else
                        sikGorulenTekli.Add(item, 1);
                }
            }

            // The minimum is a fraction of the sale count, not a percentage: 20 sales with 0.3
            // gives 6. Convert.ToInt32 rounds half to even, so 10 × 0.25 = 2.5 gives 2.
            minFrekans = Convert.ToInt32(kofreAnalizVeri.SatisBilgiler.Count() * minFrekansYuzde);

            TekliSikGorulenObjeleriAl(sikGorulenTekli, minFrekans, ref geciciSikObjeler, ref sikGorulenObjeler);

            // Stops once a level yields no candidates. With fewer than two frequent sets left,
            // AdayUret produces none.
            do
            {
                adaylar = AdayUret(geciciSikObjeler, islemler);

                geciciSikObjeler = SikObjeleriAl(adaylar, minFrekans, islemler, ref sikGorulenObjeler);

            } while (adaylar.Count != 0);

            kuralListesi = new KofreAnalizSonuc() { SonucListe = new List<KofreAnalizUrunSonuc>() };
            for (int i = 0; i < sikGorulenObjeler.Count; i++)
            {
                KurallariUret(sikGorulenObjeler.ElementAt(i).Key, ref kuralListesi, sikGorulenObjeler, guven);
            }

            return kuralListesi;
        }

        /// <summary>
        /// Copies each single id whose count reaches minFrekans into both dictionaries as a
        /// one-element list. Both receive the same entries, so the order of the two ref arguments
        /// does not change the result.
        /// </summary>
        public static void TekliSikGorulenObjeleriAl(Dictionary<int, int> sikGorulenTekli, int minFrekans, ref Dictionary<List<int>, int> sikGorulenObjeler, ref Dictionary<List<int>, int> geciciSikObjeler)
        {
            for (int i = 0; i < sikGorulenTekli.Count; i++)
            {
                if (sikGorulenTekli.ElementAt(i).Value >= minFrekans)
                {
                    sikGorulenObjeler.Add(new List<int>() { sikGorulenTekli.ElementAt(i).Key }, sikGorulenTekli.ElementAt(i).Value);
                    geciciSikObjeler.Add(new List<int>() { sikGorulenTekli.ElementAt(i).Key }, sikGorulenTekli.ElementAt(i).Value);
                }
            }
        }

        public static Dictionary<List<int>, int> AdayUret(Dictionary<List<int>, int> sikObjeler, List<Dictionary<int, int>> islemler)
        {
            Dictionary<List<int>, int> adaylar = new Dictionary<List<int>, int>(new ListComparer());
            // Tries every unordered pair of current frequent sets once, with k always after i.
            for (int i = 0; i < sikObjeler.Keys.Count - 1; i++)
            {
                List<int> ilkObje = sikObjeler.Keys.ElementAt(i);
                for (int k = i + 1; k < sikObjeler.Count; k++)
                {
                    List<int> ikinciObje = sikObjeler.Keys.ElementAt(k);
                    List<int> uretilenAday = AdayKombinasyonuOlustur(ilkObje, ikinciObje);
                    if (uretilenAday != null)
                    {
                        // The candidate is sorted so that ListComparer, which compares in order,
                        // and the next join's prefix test both work. Every candidate is kept with
                        // its counted frequency, and SikObjeleriAl filters them afterwards.
                        uretilenAday = uretilenAday.OrderBy(x => x).ToList();
                        int frekans = FrekansAl(uretilenAday, islemler);
                        adaylar.Add(uretilenAday, frekans);
                    }
                }
            }
            return adaylar;
        }

        /// <summary>
        /// Joins two sets of equal size k when their first k−1 ids match. For example, [1,2] and
        /// [1,5] give [1,2,5], while [1,2] and [3,4] give null. Any two single-id sets always join.
        /// </summary>
        public static List<int> AdayKombinasyonuOlustur(List<int> ilkObje, List<int> ikinciObje)
        {
            List<int> aday = new List<int>(ilkObje);
            if (ilkObje.Count == 1)
            {
                aday.Add(ikinciObje[0]);
                return aday;
            }
            bool result = true;
            for (int i = 0; i < ilkObje.Count - 1; i++)
            {
                if (ilkObje[i].CompareTo(ikinciObje[i]) != 0)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                aday.Add(ikinciObje[ilkObje.Count - 1]);
                return aday;
            }
            return null;
        }

        /// <summary>
        /// Counts the sales that contain every id of the candidate, scanning all sales each time.
        /// </summary>
        public static int FrekansAl(List<int> uretilenAday, List<Dictionary<int, int>> islemler)
        {
            int count = 0;
            foreach (var item in islemler)
            {
                bool containsList = true;
                foreach (int listItem in uretilenAday)
                {
                    if (!item.ContainsKey(listItem))
                    {
                        containsList = false;
                        break;
                    }
                }
                if (containsList)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Keeps candidates whose count reaches minFrekans. It adds them to the cumulative
        /// dictionary and returns them as the next level's sets.
        /// </summary>
        public static Dictionary<List<int>, int> SikObjeleriAl(Dictionary<List<int>, int> adaylar, int minFrekans,
            List<Dictionary<int, int>> islemler, ref Dictionary<List<int>, int> sikGorulenObjeler)
        {
            Dictionary<List<int>, int> geciciSikObjeler = new Dictionary<List<int>, int>(new ListComparer());
            for (int i = 0; i < adaylar.Count; i++)
            {
                List<int> aday = adaylar.Keys.ElementAt(i);
                var frekans = adaylar[aday];

                if (frekans >= minFrekans)
                {
                    geciciSikObjeler.Add(aday, frekans);
                    sikGorulenObjeler.Add(aday, frekans);
                }
            }
            return geciciSikObjeler;
        }

        /// <summary>
        /// Splits the sorted set only into a leading part and a trailing part at each position from
        /// 1 to Count−1. For example, [1,2,3] yields [1]|[2,3] and [1,2]|[3]. Other subset pairs
        /// are not tried, and single-id sets produce no rules.
        /// </summary>
        public static void KurallariUret(List<int> obje, ref KofreAnalizSonuc kuralListesi, Dictionary<List<int>, int> sikGorulenObjeler, double guven)
        {
            for (int i = 1; i < obje.Count; i++)
            {
                KuvvetliKurallariAl(sikGorulenObjeler, obje, i, ref kuralListesi, guven);
            }
        }

        public static void KuvvetliKurallariAl(Dictionary<List<int>, int> sikGorulenObjeler, List<int> obje, int index, ref KofreAnalizSonuc kuralListesi, double guven)
        {
            List<int> obj1 = new List<int>();
            List<int> obj2 = new List<int>();
            for (int i = 0; i < index; i++)
            {
                obj1.Add(obje.ElementAt(i));
            }
            for (int i = index; i < obje.Count; i++)
            {
                obj2.Add(obje.ElementAt(i));
            }
            // The confidence of obj1→obj2 is count(obje)/count(obj1). For example, with
            // count{1,2}=4 and count{1}=8, the rule 1→2 scores 0.5.
            double oran = GuvenAl(obje, obj1, sikGorulenObjeler);
            if (oran >= guven)
            {
                KofreAnalizUrunSonuc kurallar = new KofreAnalizUrunSonuc(obj1, obj2, oran);
                kuralListesi.SonucListe.Add(kurallar);
            }
            // Tests the reverse direction as well, which is why one split can add two rules.
            oran = GuvenAl(obje, obj2, sikGorulenObjeler);
            if (oran >= guven)
            {
                KofreAnalizUrunSonuc kurallar = new KofreAnalizUrunSonuc(obj2, obj1, oran);
                kuralListesi.SonucListe.Add(kurallar);
            }
        }

        public static double GuvenAl(List<int> obj1, List<int> obj2, Dictionary<List<int>, int> sikGorulenObjeler)
        {
            // A set missing from the dictionary gives 0, which passes only when guven is 0 or
            // less. This uses double division, so a zero count yields NaN instead of throwing, and
            // NaN fails the ≥ test.
            if (sikGorulenObjeler.ContainsKey(obj2) && sikGorulenObjeler.ContainsKey(obj1))
            {
                double obj1Frekans = sikGorulenObjeler[obj1];
                double toplamFrekans = sikGorulenObjeler[obj2];
                return obj1Frekans / toplamFrekans;
            }
            return 0;
        }
    }

    class ListComparer : IEqualityComparer<List<int>>
    {
        public bool Equals(List<int> x, List<int> y)
        {
            // The comparison is order-sensitive, so lists must be sorted before they are used as
            // keys.
            return x.SequenceEqual(y);
        }

        public int GetHashCode(List<int> list)
        {
            // XOR of the element hashes does not depend on order. Equal sequences therefore always
            // hash alike, as a dictionary requires.
            if (list.Count == 1)
                return list[0].GetHashCode();
            int hash = 0;
            for (int i = 0; i < list.Count; ++i)
            {
                hash = hash ^ list[i].GetHashCode();
            }
            return hash.GetHashCode();
        }
    }
}
