/*
 * Static wrappers that each fetch one reference list or lookup value from the News web service.
 * Every method creates its own wsDataAdaptor for the News service and calls the matching
 * NewsService method with the shared CurrentUserId as the first argument. It then disposes the
 * adaptor and returns the service's result unchanged. Most methods catch any exception and return
 * a neutral fallback (an empty array, a new object or false); GetSeizurePropertyTypes and
 * GetUnitName have no try/catch and let exceptions reach the caller. CurrentUserId should be
 * assigned before these calls, because it is sent as-is on each request.
 */
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Data.SysTable;
using System.Linq;

namespace NetHozlapCommon.WebApi
{
    public class wsRepositorySysTable
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process; it stays an empty string
        /// until something assigns it.
        /// </summary>
        public static string CurrentUserId = string.Empty;

        /// <summary>
        /// Without a try/catch, a failure in building the adaptor or in the service call surfaces
        /// to the caller instead of turning into an empty array.
        /// </summary>
        public static SeizurePropertyType[] GetSeizurePropertyTypes()
        {
            wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            var sout = dataadaptor.NewsService.GetSeizurePropertyTypes(CurrentUserId);
            dataadaptor.Dispose();
            return sout;
        }

        /// <summary>
        /// Returns the service's string for unitID unchanged; like the method above, it catches
        /// nothing.
        /// </summary>
        public static string GetUnitName(int unitID)
        {
            wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            var sout = dataadaptor.NewsService.GetUnitName(CurrentUserId, unitID);
            dataadaptor.Dispose();
            return sout;
        }

        /// <summary>
        /// Returns the service's cities, or a logged empty array when the call fails or yields no
        /// cities.
        /// </summary>
        public static City[] GetCityList()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var citylist = dataadaptor.NewsService.GetCityList(CurrentUserId);
                dataadaptor.Dispose();
                // An empty result is turned into an exception so that it goes through the same
                // ErrLog path as a failed call. A null result lands there too, because LINQ's
                // Count() throws on null. Example: the service returns zero cities, the exception
                // is thrown and logged, and new City[0] is returned, so the caller sees the same
                // empty array as for a network failure.
                if (citylist.Count() == 0)
                {
                    throw (new System.Exception("NetHozlapWebService GetCityList() return list empty"));
                }
                return citylist;
            }
            catch (System.Exception ex)
            {
                // This is the only catch in the file that logs before falling back; the other
                // methods discard the exception silently.
                Shared.Helper.ErrLog(ex);
                return new City[0];
            }
        }

        /// <summary>
        /// Any exception yields a newly constructed CityZipCodeRange rather than null, so callers
        /// need no null check but must not read its contents as a real range.
        /// </summary>
        public static CityZipCodeRange GetCityZipCode(int cityID)
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var ziprange = dataadaptor.NewsService.GetCityZipCode(CurrentUserId, cityID);
                dataadaptor.Dispose();
                return ziprange;
            }
            catch (System.Exception)
            {
                return new CityZipCodeRange();
            }
        }

        /// <summary>
        /// A failed call returns false, which a caller cannot tell apart from the service reporting
        /// that zipCode lies outside the city's range.
        /// </summary>
        public static bool ExistZipCodeInCityRange(int cityID, int zipCode)
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var exist = dataadaptor.NewsService.ExistZipCodeInCityRange(CurrentUserId, cityID, zipCode);
                dataadaptor.Dispose();
                return exist;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Errors are swallowed without logging, and the empty array also covers the case where the
        /// service has no banks.
        /// </summary>
        public static Bank[] GetBankList()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var banklist = dataadaptor.NewsService.GetBankList(CurrentUserId);
                dataadaptor.Dispose();
                return banklist;
            }
            catch (System.Exception)
            {
                return new Bank[0];
            }

        }

        /// <summary>
        /// bankID is passed to the service unchecked, and an unknown bank and a failed call both
        /// come back as an empty array.
        /// </summary>
        public static BankBranch[] GetBankBranchList(int bankID)
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var bankbranchlist = dataadaptor.NewsService.GetBankBranchList(CurrentUserId, bankID);
                dataadaptor.Dispose();
                return bankbranchlist;
            }
            catch (System.Exception)
            {
                return new BankBranch[0];
            }

        }

        /// <summary>
        /// Same pattern: the service array is returned, or an empty array on any exception.
        /// </summary>
        public static FinancialInterestType[] GetFinancialInterestTypeList()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var finlist = dataadaptor.NewsService.GetFinancialInterestTypeList(CurrentUserId);
                dataadaptor.Dispose();
                return finlist;
            }
            catch (System.Exception)
            {
                return new FinancialInterestType[0];
            }

        }

        /// <summary>
        /// Court list, with an empty array on failure and no logging.
        /// </summary>
        public static Court[] GetCourtList()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var courtlist = dataadaptor.NewsService.GetCourtList(CurrentUserId);
                dataadaptor.Dispose();
                return courtlist;
            }
            catch (System.Exception)
            {
                return new Court[0];
            }
        }

        /// <summary>
        /// The New and Old case-court type lists below use separate service calls and result types
        /// but handle failures the same way.
        /// </summary>
        public static CaseCourtNewType[] GetCaseCourtNewTypeList()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var cctlist = dataadaptor.NewsService.GetCaseCourtNewTypeList(CurrentUserId);
                dataadaptor.Dispose();
                return cctlist;
            }
            catch (System.Exception)
            {
                return new CaseCourtNewType[0];
            }
        }

        public static CaseCourtOldType[] GetCaseCourtOldTypeList()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var cctlist = dataadaptor.NewsService.GetCaseCourtOldTypeList(CurrentUserId);
                dataadaptor.Dispose();
                return cctlist;
            }
            catch (System.Exception)
            {
                return new CaseCourtOldType[0];
            }
        }

        /// <summary>
        /// An empty OldCourt array on failure, so callers can iterate the result without a null
        /// check.
        /// </summary>
        public static OldCourt[] GetOldCourtList()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var oclist = dataadaptor.NewsService.GetOldCourtList(CurrentUserId);
                dataadaptor.Dispose();
                return oclist;
            }
            catch (System.Exception)
            {
                return new OldCourt[0];
            }
        }

        /// <summary>
        /// Returns the service's InfoTypeToInfoSource array, or an empty array if the call throws.
        /// </summary>
        public static InfoTypeToInfoSource[] GetInfoTypeToInfoSource()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var oclist = dataadaptor.NewsService.GetInfoTypeToInfoSource(CurrentUserId);
                dataadaptor.Dispose();
                return oclist;
            }
            catch (System.Exception)
            {
                return new InfoTypeToInfoSource[0];
            }
        }


        /// <summary>
        /// caseTypeID is forwarded as the filter; failure gives an empty array rather than the
        /// unfiltered list.
        /// </summary>
        public static CaseCloseReasonByCaseType[] GetCaseCloseReasoneByCaseType(int caseTypeID)
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var cctlist = dataadaptor.NewsService.GetCaseCloseReasonByCaseType(CurrentUserId, caseTypeID);
                dataadaptor.Dispose();
                return cctlist;
            }
            catch (System.Exception)
            {
                return new CaseCloseReasonByCaseType[0];
            }
        }


        /// <summary>
        /// Unfiltered close reasons from GetCaseCloseReason, unlike the per-case-type variant
        /// above.
        /// </summary>
        public static CaseCloseReason[] GetCaseCloseReasone()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var cctlist = dataadaptor.NewsService.GetCaseCloseReason(CurrentUserId);
                dataadaptor.Dispose();
                return cctlist;
            }
            catch (System.Exception)
            {
                return new CaseCloseReason[0];
            }
        }

        /// <summary>
        /// Calls GetDebtorCloseReason and returns DebtorCloseReason entries, with an empty array on
        /// failure.
        /// </summary>
        public static DebtorCloseReason[] GetDebtCloseReasone()
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var cctlist = dataadaptor.NewsService.GetDebtorCloseReason(CurrentUserId);
                dataadaptor.Dispose();
                return cctlist;
            }
            catch (System.Exception)
            {
                return new DebtorCloseReason[0];
            }
        }

        /// <summary>
        /// caseNumber is forwarded as-is; the strings come straight from the service, or an empty
        /// array on any exception.
        /// </summary>
        public static string[] GetIndividualCasesByUnitedNum(string caseNumber)
        {
            try
            {
                wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                var cctlist = dataadaptor.NewsService.GetIndividualCasesByUnitedNum(CurrentUserId, caseNumber);
                dataadaptor.Dispose();
                return cctlist;
            }
            catch (System.Exception)
            {
                return new string[0];
            }
        }
    }
}
