// HelpInitializeList: fills the pages' look-up lists from the host (written here: in no file of the tree).
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;

namespace NetHozlapCommon.UImotion.UIOpenMotion
{
    public class HelpInitializeList
    {
        public class CitiesList
        {
            public List<TelveraCity> listTelveraCities;
            public Dictionary<int, string> dictionaryListCities;
        }

        /// <summary>The host's cities, and the same as id → name for an Input list (first of a repeated id kept).</summary>
        public CitiesList GetDictionaryAndTelveraCities()
        {
            TelveraRepository rep = new TelveraRepository();
            var cities = rep.GetTelveraHozalpCities();
            rep.Dispose();
            return new CitiesList
            {
                listTelveraCities = cities,
                dictionaryListCities = cities.GroupBy(c => c.Id).ToDictionary(g => g.Key, g => g.First().Name)
            };
        }
    }
}
