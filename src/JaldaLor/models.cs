/*
 * Loads a fixed set of tables into static arrays and then links them into per-customer views. Each
 * table comes from a MemoryPack binary file named after its row type in the base directory. If
 * that file is missing, the table comes from a JSON file of the same name, which is then written
 * back as the binary file. LoadData runs Init first, then attaches people rows to ancillary rows
 * and builds price and manifest indexes. It then wraps the ancillary rows as customers, hangs
 * invoices and payments on them, and groups their entries by day with running balances. All of
 * this state is static and shared, so LoadData must finish before other code reads these fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MemoryPack;
namespace JaldaLor;

[MemoryPackable]
public partial class tTeamMembers
{
    /// <summary>
    /// MemoryPack serializes these public fields in declaration order by default, so reordering,
    /// inserting or removing a field changes the binary layout and makes existing .bin files read
    /// back wrongly.
    /// </summary>
    public int nTeamId;
	public int wCustId;
	public bool bActive;
	/// <summary>
	/// Insert and update stamps come in nullable pairs of time and operator text; either may be
	/// absent in the source data.
	/// </summary>
	public DateTimeOffset? dtInsert;
	public string? sOperInsert;
	public DateTimeOffset? dtUpdate;
	public string? sOperUpdate;
}
[MemoryPackable]
public partial class tWrkStatnPrefs
{
    /// <summary>
    /// Same MemoryPack layout rule as above: field order here is the binary order, so any change
    /// needs the cached .bin file regenerated from JSON.
    /// </summary>
    public int? nCategId;
	public int nId;
	public string? sDescr;
	public int? nLocalizedId;
	public int? nSeq;
	public bool bActive;
	public string? sHelpFile;
	public int? nHelpContextId;
}
/// <summary>
/// Static holder for every loaded table and the indexes built from them; there is no instance
/// state.
/// </summary>
public class Workspace
{     
    /// <summary>
    /// Each field has the same name as its row type, and LoadData&lt;T&gt; takes the file name from
    /// the type name, so renaming a row type changes which .bin and .json files are read.
    /// </summary>
    public static lkpElement[] lkpElement;
	public static lkpPmtTransType[] lkpPmtTransType;
	public static lkpTable[] lkpTable;
	public static tConfig[] tConfig;
	public static tConfigCateg[] tConfigCateg;
	public static tCountry[] tCountry;
	public static tCurrency[] tCurrency;
	public static tCustCateg[] tCustCateg;
	public static tCustCategAdj[] tCustCategAdj;
	public static tEvent[] tEvent;
	public static tEventParticipant[] tEventParticipant;
    public static tFulfill[] tFulfill;
    public static tInv[] tInv;
    public static tInvAll[] tInvAll;
    public static tInventory[] tInventory;
    public static tLanguage[] tLanguage;
    public static tMani[] tMani;
    public static tManiAll[] tManiAll;
    public static tNickNameFmt[] tNickNameFmt;
    public static tOperators[] tOperators;
	public static tOperAuth[] tOperAuth;
    public static tPeople[] tPeople;
    public static tPeopleAncillary[] tPeopleAncillary;
    public static tPlane[] tPlane;
    public static tPlaneArms[] tPlaneArms;
    public static tPmt[] tPmt;
    public static tPmtAll[] tPmtAll;
    public static tPmtMethod[] tPmtMethod;
    public static tPriceCategory[] tPriceCategory;
    public static tPrices[] tPrices;
    public static tPriceSpecial[] tPriceSpecial;
    public static tPriceTypes[] tPriceTypes;
    public static tQSource[] tQSource;
    public static tQueryLocal[] tQueryLocal;
    public static tQueryLocalLine[] tQueryLocalLine;
    public static tRedeem[] tRedeem;
    public static tRental[] tRental;
    public static tReport[] tReport;
    public static tReportCateg[] tReportCateg;
    public static tReportParam[] tReportParam;
    public static tReportSched[] tReportSched;
    public static tRigs[] tRigs;
    public static tSchedName[] tSchedName;
    public static tSecuredFunctions[] tSecuredFunctions;
    public static tSkillRatings[] tSkillRatings;
    public static tSkills[] tSkills;
    public static tSource[] tSource;
    public static tStatus[] tStatus;
    public static tTeam[] tTeam;
    public static tTeamAdj[] tTeamAdj;
    public static tTeamMembers[] tTeamMembers;
    public static tWrkStatnPrefs[] tWrkStatnPrefs;

    

    /// <summary>
    /// Fills each table field in turn. If a load throws, the fields before it keep their new arrays
    /// and the ones after it keep whatever they held before.
    /// </summary>
    public static void Init(string baseDir)
    {

        System.Diagnostics.Debug.WriteLine("load lkpElement");
        lkpElement = LoadData<lkpElement>(baseDir);
		System.Diagnostics.Debug.WriteLine("load lkpPmtTransType");
        lkpPmtTransType = LoadData<lkpPmtTransType>(baseDir);
		System.Diagnostics.Debug.WriteLine("load lkpTable");
        lkpTable = LoadData<lkpTable>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tConfig");
        tConfig = LoadData<tConfig>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tConfigCateg");
        tConfigCateg = LoadData<tConfigCateg>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tCountry");
        tCountry = LoadData<tCountry>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tCurrency");
        tCurrency = LoadData<tCurrency>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tCustCateg");
        tCustCateg = LoadData<tCustCateg>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tCustCategAdj");
        tCustCategAdj = LoadData<tCustCategAdj>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tEvent");
        tEvent = LoadData<tEvent>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tEventParticipant");
        tEventParticipant = LoadData<tEventParticipant>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tFulfill");
        tFulfill = LoadData<tFulfill>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tInv");
        tInv = LoadData<tInv>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tInvAll");
        tInvAll = LoadData<tInvAll>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tInventory");
        tInventory = LoadData<tInventory>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tLanguage");
        tLanguage = LoadData<tLanguage>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tMani");
        tMani = LoadData<tMani>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tManiAll");
        tManiAll = LoadData<tManiAll>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tNickNameFmt");
        tNickNameFmt = LoadData<tNickNameFmt>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tOperators");
        tOperators = LoadData<tOperators>(baseDir);
		System.Diagnostics.Debug.WriteLine("load tOperAuth");
        tOperAuth = LoadData<tOperAuth>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPeople");
        tPeople = LoadData<tPeople>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPeopleAncillary");
        tPeopleAncillary = LoadData<tPeopleAncillary>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPlane");
        tPlane = LoadData<tPlane>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPlaneArms");
        tPlaneArms = LoadData<tPlaneArms>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPmt");
        tPmt = LoadData<tPmt>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPmtAll");
        tPmtAll = LoadData<tPmtAll>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPmtMethod");
        tPmtMethod = LoadData<tPmtMethod>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPriceCategory");
        tPriceCategory = LoadData<tPriceCategory>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPrices");
        tPrices = LoadData<tPrices>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPriceSpecial");
        tPriceSpecial = LoadData<tPriceSpecial>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tPriceTypes");
        tPriceTypes = LoadData<tPriceTypes>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tQSource");
        tQSource = LoadData<tQSource>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tQueryLocal");
        tQueryLocal = LoadData<tQueryLocal>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tQueryLocalLine");
        tQueryLocalLine = LoadData<tQueryLocalLine>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tRedeem");
        tRedeem = LoadData<tRedeem>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tRental");
        tRental = LoadData<tRental>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tReport");
        tReport = LoadData<tReport>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tReportCateg");
        tReportCateg = LoadData<tReportCateg>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tReportParam");
        tReportParam = LoadData<tReportParam>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tReportSched");
        tReportSched = LoadData<tReportSched>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tRigs");
        tRigs = LoadData<tRigs>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tSchedName");
        tSchedName = LoadData<tSchedName>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tSecuredFunctions");
        tSecuredFunctions = LoadData<tSecuredFunctions>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tSkillRatings");
        tSkillRatings = LoadData<tSkillRatings>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tSkills");
        tSkills = LoadData<tSkills>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tSource");
        tSource = LoadData<tSource>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tStatus");
        tStatus = LoadData<tStatus>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tTeam");
        tTeam = LoadData<tTeam>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tTeamAdj");
        tTeamAdj = LoadData<tTeamAdj>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tTeamMembers");
        tTeamMembers = LoadData<tTeamMembers>(baseDir);
        System.Diagnostics.Debug.WriteLine("load tWrkStatnPrefs");
        tWrkStatnPrefs = LoadData<tWrkStatnPrefs>(baseDir);
    }

    /// <summary>
    /// Returns one table's rows, preferring the binary cache and creating that cache from JSON on
    /// first use.
    /// </summary>
    private static T[] LoadData<T>(string baseDir)
    {
        
        string name = typeof(T).Name;
        System.Diagnostics.Debug.WriteLine($"load {name}");
        // For baseDir "data" and T being tPrices this gives data/tPrices.bin, with
        // data/tPrices.json as the fallback.
        string filename = System.IO.Path.Combine(baseDir, name + ".bin");
        T[] data;
        // The binary file wins whenever it exists, so later edits to the JSON file are ignored
        // until the .bin file is deleted.
        if (!System.IO.File.Exists(filename))
        {
			string jsonFile = System.IO.Path.Combine(baseDir, name + ".json");
            System.Diagnostics.Debug.WriteLine($"read {jsonFile}");
            data = ACL.Sys.JsonHelper.LoadArray<T>(jsonFile);
            // Serializing the just-loaded array and saving it means the next run takes the faster
            // binary branch.
            var bytes = MemoryPack.MemoryPackSerializer.Serialize(data);
			System.Diagnostics.Debug.WriteLine($"write {filename}");
            System.IO.File.WriteAllBytes(filename, bytes);
        } else
        {
			System.Diagnostics.Debug.WriteLine($"read {filename}");
			byte[] bytes = System.IO.File.ReadAllBytes(filename);
            // The read uses the same T[] type that was written, which keeps cache and reader in
            // step as long as the field layout of T is unchanged.
            data = MemoryPack.MemoryPackSerializer.Deserialize<T[]>(bytes);
        }
        return data;
    }


    /// <summary>
    /// Keyed by wItemId; filled in LoadData, and null until then.
    /// </summary>
    public static Dictionary<int, tPrices> tPriceByItemId;
    public static Customer[] Customers;
    /// <summary>
    /// Keys are exact dtProcess values, so manifest rows with the same day but different times fall
    /// into separate groups.
    /// </summary>
    public static Dictionary<DateTimeOffset, tManiAll[]> tManiByDay;


    /// <summary>
    /// Full load: Init fills the tables, and the steps below depend on them and on each other in
    /// the order written.
    /// </summary>
    public static void LoadData(string baseDir)
    {
        // Must come first: every later step reads the arrays this fills.
        Init(baseDir); // load the lookup tables

        // build an index into the people
        var tpeople4cust = tPeople.ToDictionary(p => p.wCustId, p => p);
        // The people index above throws on a duplicate wCustId. An ancillary row with no matching
        // person keeps P unset and is only logged.
        foreach (var tpa in tPeopleAncillary)
        {
            if (tpeople4cust.TryGetValue(tpa.wCustId, out var tp))
                tpa.P = tp;
            else
			    System.Diagnostics.Debug.WriteLine($"no tpeople for ancill {tpa.wCustId}");
		}

		// ToDictionary throws if two price rows share a wItemId.
		tPriceByItemId = tPrices.ToDictionary(p => p.wItemId, p => p);
        // Built after the P links are set, one Customer per ancillary row.
        Customers = tPeopleAncillary.Select(tpa => new Customer(tpa)).ToArray();
        // Lookup from JumpRunNo to customer; a duplicate JumpRunNo throws here.
        Dictionary<int, Customer>  Cust4JRNo = Customers.ToDictionary(c => c.JumpRunNo, c => c);
        // Groups every manifest row by its processing timestamp into arrays.
        tManiByDay = tManiAll
        .GroupBy(m => m.dtProcess)
        .ToDictionary(d => d.Key, d => d.ToArray());
		// link the invoices to customers
		foreach (var custGrp in tInvAll.GroupBy(inv => inv.wBillToId ?? throw new Exception("inv billto id cannot be null")))
        {
            // A bill-to id with no customer makes this indexer throw KeyNotFoundException. A null
            // bill-to id has already thrown from the GroupBy key selector.
            Customer cust = Cust4JRNo[custGrp.Key];
			// Set once per bill-to group, so a customer with no invoices keeps Invoices null.
			cust.Invoices = custGrp.Select(inv => new Invoice(inv)).ToArray();
        }
		foreach (var custGrp in tPmtAll.GroupBy(Pmt => Pmt.wBillToId ?? throw new Exception("pmt billto id cannot be null")))
		{
			// Same rule as for invoices: an unknown bill-to id throws, and customers without
			// payments keep Payments null.
			Customer cust = Cust4JRNo[custGrp.Key];
			cust.Payments = custGrp.Select(pmt => new Payment(pmt)).ToArray();
		}
		// generate all of the daily transactions
		foreach (var cust in Customers)
        {
            // Null invoice or payment arrays count as empty. Both kinds are merged into one list
            // sorted newest first.
            cust.AllDetails = (cust.Invoices?.Cast<ITimestamped>() ?? Array.Empty<ITimestamped>())
            .Concat(cust.Payments?.Cast<ITimestamped>() ?? Array.Empty<ITimestamped>()).OrderByDescending(e => e.TimeStamp).ToArray();
            // Groups entries by the date part of their timestamp. A customer with no entries gets
            // an empty Days array.
            cust.Days = cust.AllDetails.GroupBy(e => DateOnly.FromDateTime(e.TimeStamp.Date))
            .Select(g => new DailySummary { Date = g.Key, Details = g.ToArray() })
            .OrderByDescending(s => s.Date)
            .ToArray();
            // calculate balances
            decimal runningBalance = 0;
            // Days is stored newest first, but balances must build up from the oldest day, hence
            // the re-sort. Daily sums of 100, -40 and 25 in date order give balances 100, 60 and
            // 85.
            foreach (var day in cust.Days.OrderBy(s => s.Date))
            {
                var newBalance = runningBalance + day.Details.Sum(d => d.MoneyValue);
                day.Balance = newBalance;
                runningBalance = newBalance;
            }
        };
        // Customers whose Invoices stayed null, meaning they have no row in tInvAll, are left out
        // here even if they have payments.
        Customer[] custsWithDays = Customers.Where(c => c.Invoices != null).ToArray();
        // Invoices with a manifest (nMani not zero) are counted as linked and all others as unlinked.
        int linked = tInvAll.Count(m => m.nMani != 0);
        int unlinked = tInvAll.Count(m => m.nMani == 0);
    }

}
