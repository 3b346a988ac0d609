/*
 * Holds one customer record, built from a tPeopleAncillary row, together with a shared customer
 * list that refreshes itself from a gzip-packed MemoryPack file. UpdateFromFile polls the file
 * every minute and reloads it whenever its UTC write time changes. On each reload it drops
 * customers whose Remarks begin with "DNI". If a read fails or returns null, the previous list
 * stays in place.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class Customer
{
    public const string UploadCommandName = "jrcustomer";
    
    /// <summary>
    /// Replaced as a whole array on each reload rather than edited in place; null until the first
    /// successful load.
    /// </summary>
    public static Customer[]? List;
    /// <summary>
    /// Compared with the file's UTC write time; starting at MinValue makes the first poll load any
    /// existing file.
    /// </summary>
    public static DateTime LastModified = DateTime.MinValue;

    public int JumpRunNo;
    public string? FirstName;
    public string? MiddleName;
    public string? LastName;
    public DateTimeOffset? Birthdate;
    public string? EMail;
    public string? Phone;
    public string? Phone2;
    public string? Phone3;
    public string? Address;
    public string? City;
    public string? State;
    public string? ZIP;
    public string? Country;
    public DateTimeOffset? LastJumpDate;
    public string? USPANo;
    public DateTimeOffset? USPAExpiration;
    public string? USPARating;
    public DateTimeOffset? ReserveRepackDate;
    public string? ManifestFlag;
    public decimal TotalBalance;
    public string? EmergencyContact;
    public string? EmergencyPhone;
    public string? Remarks;

    public DailySummary[]? Days;
    public Invoice[]? Invoices;
    public Payment[]? Payments;
    /// <summary>
    /// Invoices and payments together, newest first.
    /// </summary>
    public ITimestamped[]? AllDetails;

    [MemoryPackConstructor]
    public Customer() { }

    /// <summary>
    /// The balance, last jump, USPA expiration, repack date and manifest flag come only from tpa.P;
    /// when P is null they keep their defaults of 0 or null.
    /// </summary>
    public Customer(tPeopleAncillary tpa)
    {
        JumpRunNo = tpa.wCustId;
        FirstName = tpa.sFirstName;
        MiddleName = tpa.sMI;
        LastName = tpa.sLastName;
        Birthdate = tpa.dtBirth;
        EMail = tpa.sEmail;
        Phone = tpa.sPhone1;
        Phone2 = tpa.sPhone2;
        Phone3 = tpa.sPhone3;
        Address = tpa.sStreet1;
        City = tpa.sCity;
        State = tpa.sState;
        ZIP = tpa.sZip;
        USPANo = tpa.sUSPANo;
        USPARating = tpa.sUSPARating;
        EmergencyContact = tpa.sEmergencyContact;
        EmergencyPhone = tpa.sEmercencyPhone;
        if (tpa.P != null)
        {
            TotalBalance = tpa.P.cTotBal;
            LastJumpDate = tpa.P.dtLastJump;
            USPAExpiration = tpa.P.dtUSPAExpire;
            ReserveRepackDate = tpa.P.dtReservePacked;
            ManifestFlag = tpa.P.sManifestFlag;
        }
    }

    public override string ToString()
    {
        return $"{JumpRunNo} {FirstName} {LastName} {Birthdate:d}";
    }

    /// <summary>
    /// The returned task never completes; each pass checks the file, then waits 60 seconds whether
    /// or not the check succeeded.
    /// </summary>
    public static async Task UpdateFromFile(string filePath)
    {
        while (true)
        {
            try
            {
                if (File.Exists(filePath))
                { 
                    var modDate = File.GetLastWriteTimeUtc(filePath);
                    // Any change in write time triggers a reload, including a file whose timestamp
                    // has moved backwards.
                    if (modDate != LastModified)
                    {
                        Debug.WriteLine($"load jr customers from {filePath} for {modDate}");
                        var all = PackedDataHelper.ReadPackedData<Customer>(filePath);
                        if (all != null)
                        {
                            // The comparison with "!= true" keeps customers whose Remarks are
                            // null, because the null-conditional call then yields null rather than
                            // false.
                            List = all.Where(c => c.Remarks?.StartsWith("DNI", StringComparison.InvariantCultureIgnoreCase) != true).ToArray();
                            // Set only after a non-null read, so a null result is retried on the
                            // next poll.
                            LastModified = modDate;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged; the loop continues and List keeps its earlier
                // contents.
                Debug.WriteLine("error updating customer data from " + filePath + ": " + ex.Message);
            }

            await Task.Delay(60_000);
        }
    }
}
