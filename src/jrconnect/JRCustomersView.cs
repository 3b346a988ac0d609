/*
 * Shows a searchable list of customers with their balances, and expands a clicked customer into
 * address and per-day transaction detail. Typing in the search box or toggling the balance
 * checkbox updates state and calls Requery. Requery rebuilds Results from the shared static
 * Customer.List and invokes the host's refresh callback. Render shows at most the first 50
 * results, and CurrentCustomer decides which row shows its detail. LoadData clears that shared
 * list and refills it from a file.
 */
using ACL.NUI;
using ACL.UI.React;
using JaldaLor;
using System;
using System.Collections.Generic;
using System.Linq;
using static ACL.NUI.Styles;
using static ACL.UI.React.DOM;

namespace jrconnect;

public class JRCustomersView
{
    private static Style textDisplay = (FontLight & W24 & OverflowClip & TextEllipsis & MR4);

    public static void LoadData(string filePath)
    {
        Customer.List = [];

        Customer.UpdateFromFile(filePath);
    }

    private string SearchText;

    private bool WithBalance;

    private Customer CurrentCustomer;

    private Customer[] Results = [];

    private readonly Action RefreshAction;

    public JRCustomersView(Action refreshAction) => RefreshAction = refreshAction;

    private void DoSearch(string text)
    {
        // Unchanged text skips the refilter and the refresh callback.
        if (text != SearchText)
        {
            SearchText = text;
            Requery();
        }
    }

    private void Requery()
    {
        // A failed parse leaves no at 0, which FilterWithNo treats as no number, so JumpRunNo 0 is
        // never matched by number.
        int.TryParse(SearchText, out var no);
        // Each space-separated part must prefix the first or last name, so "jo sm" matches John
        // Smith. An empty or null search yields one empty part, which matches any customer with a
        // non-empty name.
        var parts = (SearchText ?? "").Split(' ');

        static bool StartsWith(string input, string text)
            => !string.IsNullOrEmpty(input)
                && input.StartsWith(text, StringComparison.InvariantCultureIgnoreCase);

        static bool NameStartsWith(Customer c, string text)
            => StartsWith(c.FirstName, text) || StartsWith(c.LastName, text);

        bool Filter(Customer c) => parts.All(p => NameStartsWith(c, p));
        // The number is an alternative to the name match, so "42" finds JumpRunNo 42 even when no
        // name starts with "42".
        bool FilterWithNo(Customer c) => Filter(c) || (no != 0 && c.JumpRunNo == no);

        var balanceQuery = Customer.List.Where(c => c.TotalBalance != 0m);
        // Without the checkbox, zero-balance customers are included too.
        if (!WithBalance)
        {
            balanceQuery = Customer.List;
        }

        Results = balanceQuery.Where(FilterWithNo).ToArray();

        RefreshAction?.Invoke();
    }

    private void SetWithBalance(bool withBalance)
    {
        WithBalance = withBalance;
        Requery();
    }

    public VNode Render()
    {
        return Div(M4,
            Row(MB4,
                Input(SearchText, DoSearch, BgGray300 & P2 & W80).WithNotify(),
                CheckBox(WithBalance, SetWithBalance, P2, "with balance"),
                Text("Found: " + Results.Length, ML4 & P2 & TextGray500)),
            Div(Results.Take(50).Select(RenderCustomer)));
    }

    /// <summary>
    /// Clicking the selected row again deselects it.
    /// </summary>
    private void SelectCustomer(Customer cust)
        => CurrentCustomer = (CurrentCustomer == cust) ? null : cust;

    /// <summary>
    /// Each customer gets a summary row. Only the selected customer also gets a second row with the
    /// address and daily history.
    /// </summary>
    private VNode RenderCustomer(Customer cust) => Div(
         Row(P2 & ((cust == CurrentCustomer)
            ? BgAmber200
            : BgTransparent & BgHoverAmber100),
            () => SelectCustomer(cust),
            Text(cust.JumpRunNo.ToString(), FontMedium & W16 & TextRight & MR4),
            Div([
                Text(cust.FirstName, TextGray500 & W40 & textDisplay),
                Text(cust.LastName, W40 & textDisplay),
            ]),
            Div([
                Text(cust.EMail, FontLight & W60 & textDisplay),
                Text(cust.Phone, TextGray500 & FontLight & W32 & textDisplay),
            ]),
            Text((cust.TotalBalance == 0) ? null : cust.TotalBalance.ToString("N2"), FontMedium & W16 & TextRight)),
        (CurrentCustomer == cust)
            ? Row(ML20,
                Div(P2, [
                    Text(cust.Address, textDisplay),
                    Text(cust.City, FontLight & W24 & textDisplay),
                    Text(cust.ZIP, FontLight & W12 & textDisplay),
                    Text(cust.State, FontLight & W20 & textDisplay),
                ]),
                RenderCustomerDetail(cust))
            : null);


    /// <summary>
    /// Daily rows come from cust.Days, in that order, one row per DailySummary.
    /// </summary>
    private VNode RenderCustomerDetail(Customer cust) =>
        Div(P2, cust.Days.Select(RenderDay));

    private VNode RenderDay(DailySummary s) => Row(MB2,
        Text(s.Date.ToString("MM/dd/yyyy"), TextGray500 & W32 & MR4 & TextRight),
        Text(s.Balance.ToString("N2"), FontMedium & W16 & MR4 & TextRight),
        Div(TextSm, s.Details.Select(RenderDetailEntry)));

    /// <summary>
    /// A zero amount leaves the amount cell empty. Entries that are neither Invoice nor Payment
    /// show only that cell.
    /// </summary>
    private VNode RenderDetailEntry(ITimestamped e) => Row(
        Text(((e.MoneyValue == 0) ? null : e.MoneyValue.ToString("N2")), FontLight & MR4 & W16 & TextRight),
        e switch
        {
            Invoice i => Fragment(
                Text(i.ItemName, MR2),
                Text((i.Load + " " + i.Comment).Trim(), TextGray500)),
            Payment p => Fragment(
                Text(p.Type, MR2),
                Text(p.Comment, TextGray500)),

            _ => null
        });
}
