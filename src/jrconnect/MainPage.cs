/*
 * Customer search page over customer data that is loaded once and shared. DoSearch and
 * SetWithBalance change the filter state. Requery then filters the customers into Results and
 * calls the refresh action, so the owning session renders again. Render shows the match count and
 * up to 50 rows. Clicking a row toggles CurrentCustomer, which expands that row with address and
 * daily summaries.
 */
using ACL.CSS;
using ACL.NUI;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using static ACL.NUI.Styles;
using static ACL.UI.React.DOM;

namespace jrconnect
{
    public class MainPage
    {
        static readonly Style textDisplay = FontLight & W24 & OverflowClip & TextEllipsis & MR4;
        string? SearchText;
        bool WithBalance;
        readonly Action RefreshAction;

        /// <summary>
        /// Loads the shared customer data once per process; every page and session reads the same
        /// JaldaLor.Workspace.Customers.
        /// </summary>
        static MainPage()
        {
            lock (typeof(MainPage))
            {
                // Loads only if nothing has set the customers yet, so later pages reuse the loaded
                // data.
                if (JaldaLor.Workspace.Customers == null)
                {
                    // The data directory is expected as a sibling "jaldalor" folder next to the
                    // executable's directory.
                    var path = Path.GetFullPath(Path.Combine(ACL.Sys.Tools.ExeDirectory, "..", "jaldalor"));
                    if (Directory.Exists(path))
                    {
                        Debug.WriteLine("load jaldalor data from " + path);
                        JaldaLor.Workspace.LoadData(path);
                    }
                    else
                    {
                        Debug.WriteLine($"no jumprun data dir {path}, skipping load");
                        // An empty array instead of null lets Requery filter without a null check.
                        JaldaLor.Workspace.Customers = [];
                    }
                }
            }
        }

        /// <summary>
        /// Starts empty, so the page shows "Found: 0" until the first search.
        /// </summary>
        JaldaLor.Customer[] Results = [];
        public MainPage(Action refreshAction) => RefreshAction = refreshAction;

        void DoSearch(string? text)
        {
            // Unchanged text skips the requery and the refresh.
            if (text == SearchText)
                return;
            SearchText = text;
            Requery();
        }

        void Requery()
        {
            // A failed parse leaves no at 0, which turns off matching by number.
            int.TryParse(SearchText, out int no);
            // Each space-separated part must prefix the first or last name; "jo sm" matches first
            // name "John" with last name "Smith". Empty text gives one empty part, which matches
            // any customer with a non-empty name.
            var parts = (SearchText ?? "").Split(' ');
            bool Match(JaldaLor.Customer c) => parts.All(p => Like(c.FirstName, p) || Like(c.LastName, p));
            // A numeric search such as "1234" matches customer number 1234 even when no name
            // matches.
            bool MatchNo(JaldaLor.Customer c) => Match(c) || (no != 0 && c.JumpRunNo == no);
            // The balance filter is built first and is replaced by the full list when WithBalance
            // is off.
            var results = JaldaLor.Workspace.Customers.Where(c => c.TotalBalance != 0);
            if (!WithBalance)
                results = JaldaLor.Workspace.Customers;
            Results = results.Where(MatchNo).ToArray();
            RefreshAction?.Invoke();
        }

        /// <summary>
        /// Case-insensitive prefix test; a null or empty name never matches.
        /// </summary>
        static bool Like(string? input, string text) => string.IsNullOrEmpty(input) ? false : input.StartsWith(text, StringComparison.InvariantCultureIgnoreCase);

        void SetWithBalance(bool withBalance)
        {
            WithBalance = withBalance;
            Requery();
        }

        /// <summary>
        /// The count covers all matches, but only the first 50 are rendered.
        /// </summary>
        public VNode Render() => Div(M4,
            Row(MB4, Input(SearchText, DoSearch, BgGray300 & P2 & W80).WithNotify(),
                CheckBox(WithBalance, SetWithBalance, P2, "with balance"),
                Text($"Found: {Results.Length}", ML4 & P2 & TextGray500)),
            Div(Results.Take(50).Select(RenderCustomer))
            );

        JaldaLor.Customer? CurrentCustomer;

        /// <summary>
        /// Clicking the selected customer again clears the selection and collapses the row.
        /// </summary>
        void SelectCustomer(JaldaLor.Customer cust) => CurrentCustomer = CurrentCustomer == cust ? null : cust;

        /// <summary>
        /// The selected row gets an amber background, and only that row renders the address and
        /// detail row below it.
        /// </summary>
        VNode RenderCustomer(JaldaLor.Customer cust) => Div(
            Row(P2 & (cust == CurrentCustomer ? BgAmber200 : BgTransparent & BgHoverAmber100),
                () => SelectCustomer(cust),
                Text($"{cust.JumpRunNo}", FontMedium & W16 & TextRight & MR4),
                Div(
                    Text(cust.FirstName, TextGray500 & W40 & textDisplay),
                    Text(cust.LastName, W40 & textDisplay)),
                Div(
                    Text(cust.EMail, FontLight & W60 & textDisplay),
                    Text(cust.Phone, TextGray500 & FontLight & W32 & textDisplay)),
                Text(cust.TotalBalance != 0 ? $"{cust.TotalBalance:N2}" : null, FontMedium & W16 & TextRight)),
            cust != CurrentCustomer ? null : Row(ML20,
                Div(P2,
                    Text(cust.Address, textDisplay),
                    Text(cust.City, FontLight & W24 & textDisplay),
                    Text(cust.ZIP, FontLight & W12 & textDisplay),
                    Text(cust.State, FontLight & W20 & textDisplay)),
                RenderCustomerDetail(cust))
            );

        VNode RenderCustomerDetail(JaldaLor.Customer cust) => Div(P2, cust.Days.Select(RenderDay));
        VNode RenderDay(JaldaLor.DailySummary s) => Row(MB2,
            Text(s.Date.ToString("MM/dd/yyyy"), TextGray500 & W32 & MR4 & TextRight),
            Text(s.Balance.ToString("N2"), FontMedium & W16 & MR4 & TextRight),
            Div(TextSm, s.Details.Select(RenderDetailEntry))
            );

        /// <summary>
        /// Zero amounts are left blank; invoices add item, load and comment, payments add type and
        /// comment, and other entries show only the amount.
        /// </summary>
        VNode RenderDetailEntry(JaldaLor.ITimestamped e) => Row(
            Text(e.MoneyValue != 0 ? $"{e.MoneyValue:N2}" : null, FontLight & MR4 & W16 & TextRight),
            e is JaldaLor.Invoice inv ? Fragment(Text(inv.ItemName, MR2), Text($"{inv.Load} {inv.Comment}".Trim(), TextGray500))
            : e is JaldaLor.Payment pay ? Fragment(Text(pay.Type, MR2), Text(pay.Comment, TextGray500))
            : null);

        VNode RenderCustomerDetail2(JaldaLor.Customer cust) => Div(P2, cust.AllDetails.Select(d => Text(d.ToString())));
    }
}
