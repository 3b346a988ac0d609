using JaldaLor;

// Workspace and Customer keep their data in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

public class LedgerTests
{
    /// <summary>
    /// A fresh copy of the data folder, so that each load writes its own .bin cache.
    /// </summary>
    public static string CopyData()
    {
        var dir = Directory.CreateTempSubdirectory("jaldalor").FullName;
        foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data")))
            File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
        return dir;
    }

    static string Ledger(Customer c) => $"{c} {c.TotalBalance} {c.Address}: "
        + string.Join(" | ", c.Days!.Select(d => $"{d.Date} {d.Balance} " + string.Join(", ", d.Details!.Select(e => e.ToString()))));

    [Fact]
    public void LoadDataBuildsLedgersAndTheCacheGivesTheSame()
    {
        var dir = CopyData();
        Workspace.LoadData(dir);
        var fromJson = Workspace.Customers;
        Assert.True(File.Exists(Path.Combine(dir, "tInvAll.bin")));
        Workspace.LoadData(dir);
        Assert.Equal(fromJson.Select(Ledger), Workspace.Customers.Select(Ledger));

        var john = Workspace.Customers.Single(c => c.JumpRunNo == 101);
        Assert.Equal(("John", "Smith", "12 Main St", 50m), (john.FirstName, john.LastName, john.Address, john.TotalBalance));
        // the load is that of the day's manifest with the invoice's number; none without a manifest
        Assert.Equal([("Tandem jump", "3"), ("Video", null), ("Gear rental", "5")], john.Invoices!.Select(i => (i.ItemName, i.Load)));
        Assert.Equal([("Cash", -210m), ("Credit card", -50m)], john.Payments!.Select(p => (p.Type, p.MoneyValue)));
        // newest day first, balances summed oldest day first
        Assert.Equal([(new DateOnly(2025, 3, 8), 50m), (new DateOnly(2025, 3, 1), 40m)], john.Days!.Select(d => (d.Date, d.Balance)));
        Assert.Equal(john.AllDetails!.OrderByDescending(e => e.TimeStamp), john.AllDetails!);

        var joanna = Workspace.Customers.Single(c => c.JumpRunNo == 102);
        Assert.Null(joanna.Invoices!.Single().Load); // manifest 11 is on another day
        Assert.Equal("", joanna.Payments!.Single().Type); // unknown method
        var mary = Workspace.Customers.Single(c => c.JumpRunNo == 103);
        Assert.Null(mary.Invoices);
        Assert.Empty(mary.Days!);
    }

    [Fact]
    public void UpdateFromFileReadsPackedCustomersWithoutDNI()
    {
        var file = Path.GetTempFileName();
        DailySummary day = new() { Date = new DateOnly(2025, 3, 1), Details = [new Invoice { Price = 5 }, new Payment { Amount = 2, Type = "Cash" }] };
        PackedDataHelper.WritePackedData(file, new[]
        {
            new Customer { JumpRunNo = 1, Days = [day] },
            new Customer { JumpRunNo = 2, Remarks = "dni: no service" },
            new Customer { JumpRunNo = 3, Remarks = "not DNI" },
        });
        _ = Customer.UpdateFromFile(file);
        Assert.Equal([1, 3], Customer.List!.Select(c => c.JumpRunNo));
        Assert.Equal([5m, -2m], Customer.List![0].Days![0].Details!.Select(e => e.MoneyValue));
        Assert.Equal("Cash", Assert.IsType<Payment>(Customer.List![0].Days![0].Details![1]).Type);
    }
}
