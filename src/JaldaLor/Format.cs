using MemoryPack;

namespace JaldaLor;

/// <summary>
/// Temporarily load log files to sqlite
/// </summary>
[MemoryPackable]
public partial class tManiAll
{
	/// <summary>
	/// YYYY-NNNN (YYYY : KST기준, 같은해 같은월중 1번째 비행일 000)
	/// </summary>
	public DateTimeOffset dtProcess;

	/// <summary>
	/// Secuity Key (비행일 + 출연 1 ~ n 순차적 생성(제한 없음)+ ...)
	/// </summary>
	public int nMani;

	/// <summary>
	/// 비행일의 항공기대수(항공기 수 증가에 대응)
	/// </summary>
	public int? nManiNo;

	/// <summary>
	/// 항공기ID - tPlane.nPlaneId
	/// </summary>
	public int? nPlaneId;

	/// <summary>
	/// (cond=promot||A| 인 경우) 벨트로드 번호 (DEFAULT 0 없슴)
	/// </summary>
	public int? nLoad;

	/// <summary>
	/// (cond=promot||A| 인 경우) 승객수 (DEFAULT 0 - OPTIONAL)
	/// </summary>
	public int? nRiders;

	/// <summary>
	/// (cond=promot||A| 인 경우) 적재량
	/// </summary>
	public int? nCapacity;

	/// <summary>
	/// (cond=simexer||F| 인 경우) Default Altitude(feet,x20 or x00)(DEFAULT 0000, OPTIONAL)
	/// </summary>
	public int? wDefAlt;

	/// <summary>
	/// (cond=promot||F|||Z(추가된 항공기) 인 경우) 출발지(예정)
	/// </summary>
	public string? sReserved;

	/// <summary>
	/// (cond=promot||Z 인 경우) 출발시간(예정)
	/// </summary>
	public DateTimeOffset? dtDepart;

	/// <summary>
	/// (cond=promot||A||C| 인 경우) 비행시간(분)
	/// </summary>
	public int? nCycleTime;

	/// <summary>
	/// (cond=promot||A||S| 인 경우) 비행상태코드
	/// </summary>
	public int? nStatus;

	/// <summary>
	/// (cond=promot||S||C| 인 경우) 총중량
	/// </summary>
	public decimal? hGrossWt;

	/// <summary>
	/// (cond=promot||S=C| 인 경우) 총중량(최대)
	/// </summary>
	public decimal? hMaxWt;

	/// <summary>
	/// (cond=promot||S||C| 인 경우) 전방 무게중심 한계(inch)
	/// </summary>
	public decimal? hFwdCGLim;

	/// <summary>
	/// (cond=promot||S||C| 인 경우) 후방 무게중심 한계(inch)
	/// </summary>
	public decimal? hAftCGLim;

	/// <summary>
	/// (cond=promot||S||C| 인 경우) 무게중심
	/// </summary>
	public decimal? hCG;

	/// <summary>
	/// (cond=promot||F||S| 인 경우) 무화물 중량
	/// </summary>
	public decimal? hEmptyWt;

	/// <summary>
	/// (cond=promot||F||S| 인 경우) 무화물 Arm(inch)
	/// </summary>
	public decimal? hEmptyArm;

	/// <summary>
	/// (cond=promot||F||S| 인 경우) 연료중량Arm(inch)
	/// </summary>
	public decimal? hFuelArm1;

	/// <summary>
	/// (cond=promot||F||S| 인 경우) 연료중량
	/// </summary>
	public decimal? hFuel1;

	/// <summary>
	/// (cond=promot||F||S| 인 경우) 연료중량Arm(inch)
	/// </summary>
	public decimal? hFuelArm2;

	/// <summary>
	/// (cond=promot||F||S| 인 경우) 연료중량
	/// </summary>
	public decimal? hFuel2;

	/// <summary>
	/// (cond=promot||F||S| 인 경우) 연료중량 % WT PER GALLON
	/// </summary>
	public decimal? hFuelWtPerUnit;

	/// <summary>
	/// 팀원수(1팀 ~ n)
	/// </summary>
	public int? nTeamCount;

	/// <summary>
	/// MemoryPack writes these fields by their order in the class, so adding, removing or
	/// reordering any field here changes the binary layout, and data serialized before the change
	/// will no longer read back correctly; add new fields only at the end.
	/// </summary>
	public DateTimeOffset? dtInsert;
	/// <summary>
	/// The audit pair is nullable so a record that was never inserted or updated through the tool
	/// can carry null instead of an invented time or operator.
	/// </summary>
	public string? sOperInsert;
	public DateTimeOffset? dtUpdate;
	public string? sOperUpdate;

	/// <summary>
	/// 사용중 여부(1 : 사용중)
	/// </summary>
	public bool bInUse;

	/// <summary>
	/// 사용중 USER
	/// </summary>
	public string? sInUseBy;

}

/// <summary>
/// (grid=tscattfmt||wset=washfmt||lset=labelfmt) Various Nickneam. 표기법 지정
/// </summary>
[MemoryPackable]
public partial class tNickNameFmt
{
	/// <summary>
	/// use code, tosfli, tSEat, ...)
	/// </summary>
	public int nID;

	/// <summary>
	/// display format. use '|' as the delimiter
	/// </summary>
	public string? sFormat;

	/// <summary>
	/// if need localized multiple representations, store lcoalized language index, else (english, chinese, ..)
	/// </summary>
	public int? nLoclaizedId;
	/// <summary>
	/// A plain bool defaults to false, so a newly constructed entry is inactive until this is set
	/// explicitly.
	/// </summary>
	public bool bActive;
}

/// <summary>
/// 연습 Operator 정보
/// </summary>
[MemoryPackable]
public partial class tOperators
{
	/// <summary>
	/// idx 
	/// </summary>
	public int nId;

	/// <summary>
	/// 사람 계정(개인)
	/// </summary>
	public string? sOperId;

	/// <summary>
	/// 사람 Name(개인)
	/// </summary>
	public string? sName;

	/// <summary>
	/// 사람 암호(개인)
	/// </summary>
	public string? sPassword;
	/// <summary>
	/// The same four audit fields as in tManiAll, in the same order; keep both classes in step when
	/// changing either, since each class's MemoryPack layout follows its own field order.
	/// </summary>
	public DateTimeOffset? dtInsert;
	public string? sOperInsert;
	/// <summary>
	/// dtUpdate and sOperUpdate stay null until the first update, so readers must not treat null as
	/// an error.
	/// </summary>
	public DateTimeOffset? dtUpdate;
	public string? sOperUpdate;
}
