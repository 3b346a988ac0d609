using MemoryPack;

namespace JaldaLor;

[ MemoryPackable ]
public partial class tRigs
{
    /// <summary>
    /// MemoryPack writes these fields in declaration order, so reordering, inserting or removing a
    /// field changes the binary layout and previously packed records will no longer read back
    /// correctly; append new fields at the end.
    /// </summary>
    public int      wCustId    ;//	external customer システム
    public int      nId        ;//	rig_id
    /// <summary>
    /// Nullable dates are packed with a presence flag, so null is kept distinct from a default
    /// DateTimeOffset.
    /// </summary>
    public DateTimeOffset? dtResrvPack;
    public DateTimeOffset? dtResrvExp ;//	reserved_date_export   
    public string?  sContainer ;//	box_id
    public string?  sReserve   ;//	reserved
    public string?  sAAD       ;//	aad
    public DateTimeOffset? dtBatCheckDue ;//	battery_check_due
    public DateTimeOffset? dtBatReplDue  ;//	battery_replace_due
    public DateTimeOffset? dtRecalibDue  ;//	recalibration_due
    public string?  sComment   ;//	comments
    public string?  sMainDescr ;//	main_descr
    public string?  sResrvNote ;//	reserved_note
}

[ MemoryPackable ]
public partial class tSchedName
{
    public int          nId        ;//	ID
    public string?      sName      ;//	従来のprojectコード名 scheduling_name
    public int          nSeq       ;//	順序
    public bool?        bDepositReq;//	預託費用が発生するかどうか
    public int?         nDefaultMax;//	最大Call枠
    public bool?        bDefault   ;//	クライアント毎のデフォルト案件であることを表わす
    public bool?        bActive    ;//	現在も利用しているかどうか
    /// <summary>
    /// Unlike the nullable settings above, this is never null; an unset deposit packs as 0.
    /// </summary>
    public decimal      cDeposit   ;//	単位預託費用 deposit 
}

[ MemoryPackable ]
public partial class tSecuredFunctions
{
    public int      nId             ;//secured_functions
    public int?     nLocalizedDescrId;//	(NULLABLE lng_descrs.id           
    public string?  sDefaultDescr   ;//	default_descr                     
    public int?     nSeq            ;//	seq                               
    public string?  sGuidance       ;//	guidance_url                      
}

[ MemoryPackable ]
public partial class tSkillRatings
{
    /// <summary>
    /// Same layout rule applies: field order here is the binary format.
    /// </summary>
    public int     wCustId    ;//	external customer システム
    public int     nSkillId   ;//	(キー) skill_ratings_mst.id 
    public DateTimeOffset? dtRated    ;//	(キー) rated
    public bool    bIsCurrent ;//	is_current
    public DateTimeOffset? dtInsert   ;//	insert_date
    public string? sOperInsert;//	insert_operator
    public DateTimeOffset? dtUpdate   ;//	modified_date
    public string? sOperUpdate;//	modified_operator
}
