/// <summary>
/// Holds only string constants, grouped by the qc_, fb_ and KEY_ prefixes. Every member is const,
/// so callers read them through the type name, and the empty constructor gives an instance with no
/// state.
/// </summary>
public class CacKey
{
	public const string QC_FULL_BATTAT="qc_full_battat";
	public const string QC_FULL_CHEDO="qc_full_chedo";
	public const string QC_FULL_SOLANHIEN="qc_full_solanhien";

	public const string QC_B_CHEDO = "qc_banner_chedo";
	public const string QC_B_TRONG = "qc_banner_trong";
	public const string QC_B_NGOAI = "qc_banner_ngoai";

	public const string QC_A_FULL = "qc_admod_full"; 
	public const string QC_A_BANNER = "qc_admod_banner";
	public const string QC_A_VIDEO = "qc_admod_video";
	public const string QC_A_NATIVE = "qc_admod_native";

	public const string FB_SHARE_LINK = "fb_Share_link";
	public const string FB_SHARE_LINK_ANDROID ="fb_Share_link_android";
	public const string FB_SHARE_LINK_IOS = "fb_Share_link_ios";
	//LUU TRONG GAME
	public const string KEY_KIM_CUONG="so_kim_cuong";

	public const string KEY_DIEM_CAO_NHAT = "diem_cao_nhat";

	public const string KEY_DIEM_BAI_CHOI = "key_diem_cac_bai";

	public const string KEY_SAO_BAI_CHOI = "key_sao_cac_bai";

	/// <summary>
	/// The value contains a space and differs from the value of KEY_SHARE_FB, so the two constants
	/// name separate entries even though their names are alike.
	/// </summary>
	public const string KEY_SHAREFB = "share fb";

	public const string KEY_TIENG= "luu bat tat tieng";


	public const string KEY_TOUCH = "dieu kien";

	public const string KEY_SHARE_FB = "Share _faceb";

	public const string KEY_SKIP_SIMPLE = "key_skip_simple";
	public  CacKey(){}
}
