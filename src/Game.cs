/*
 * Runs one round of a falling-pipe puzzle: it loads a level's layout and spin count, drops one
 * pipe piece at a time onto the grid held by beChua, and scores what the grid check reports. Start
 * slides the panels in, and that tween's completion calls onStartGame, which runs khoiTaoVanMoi.
 * That method resets score and level, fills the grid through napBai, and fills the one-piece
 * preview slot gOngMoi, from which taoOngMoi spawns the falling piece. kiemTraBe scores cleared
 * pipes and re-schedules itself while clearing goes on. A round ends in ketThucvan when stars
 * appear, or in gameOver when taoOngMoi finds beChua reports game over. The static isPause flag
 * gates every input handler, and lessons 0 and 6 drive a tutorial arrow through chained tween
 * callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Firebase.Analytics;
using Firebase.RemoteConfig;


public class Game : MonoBehaviour
{
    /// <summary>
    /// Static, so these survive a scene reload; khoiTaoVanMoi adds one to demSoLanChoiLai per
    /// round, and napBai sets it back to 0 only when a different level index is loaded.
    /// </summary>
    public static int mapId, demSoLanChoiLai;
    /// <summary>
    /// napBai overwrites this with the level's own starting count, and capNhatChiSo adds bonus
    /// spins for pipes cleared.
    /// </summary>
    public int soLanQuay = HangSo.SO_LAN_QUAY_BAN_DAU;
    public static bool isPause;
    public static GameObject goGame;
    private bool isOngRoi = true;//isOngRoi=true; Oang roi vao nuoc xong moi quay
    /// <summary>
    /// napBai reads this from the level string; only the values 1 and 2 are tested in this class.
    /// </summary>
    private int kieuRoi = 1;//kieuROi=1; Ong roi vao nuoc xong moi quay, kieuRoi;2 Quay xong moi thay ong
    [SerializeField]
    protected AudioClip anOng;
    [SerializeField]
    protected AudioClip nhacnen;
    [SerializeField]
    protected AudioClip chamdat;
    public int iBai;
    List<ThongTinOngNuoc> listmap;
    /// <summary>
    /// Level pipes whose type reports IsPha, stored with their grid coordinates for
    /// beChua.kiemTraBeNuoc; entries can be swapped by index through indextTrongListcanPha and
    /// capNhaListCanPha.
    /// </summary>
    List<Ong> listOngCanPha;
    public GameObject prefOngNuocRoi;
    public GameObject prefOng;
    public BeChua beChua;
    public int diem;
    public int diemCaoNhat;
    public int lv;
    public int kimcuong;
    public UIGrid gOngMoi;
    /// <summary>
    /// Destroyed at the start of each round so a piece from the last round cannot keep falling;
    /// every input handler null-checks it.
    /// </summary>
    OngNuocRoi ongDangRoi;//ong roi trong qua trinh roi

    public string strMapOng;
    public string strOngThong;
    public MoreTurn moreTurn;

    public UILabel lblDiem;
    public UILabel lblSoLanQuay;
    public UILabel lblLv;
    public UILabel lblDiemTopNhat;
    public UILabel lblKimcuong;
    public UILabel lblTitleDiem;
    public float tyleManHinh = 0.5f;

    public GameObject goTop;
    public GameObject goLeft;
    public GameObject goRight;
    public GameObject gobutom;
    public GameObject goThietkechoi, goAnNhannut, goMuiTen, goThemLuotQuay1, goThemLuotQuay2, goSkip;

    public EndGame endGame;
    public EpisodeSelect episodeSelect;
    public PopupPause pause;
    private int dentaY;
    /// <summary>
    /// ketThucvan, onCompleteBangKimCuong and gameOver read the star count from here, so it must
    /// hold the latest kiemTraBe result.
    /// </summary>
    KetQuaKiemTra kqKt = new KetQuaKiemTra(0, 0, 0);

    public static int grupId = 1;//map so 

    public UITexture bg;
    public Tooltip tooltip;

    public bool isTouchLeft, isTouchRight, isTouchUp, isTouchDownt;
    public UILabel lblTouch, lblSpinsPlus;
    public bool isSkip;
    /// <summary>
    /// Counts forced tutorial pieces; in lesson 0 only the piece spawned while this is 0 is forced
    /// straight, and nothing in this class resets it.
    /// </summary>
    private int iOngThu;

    // Use this for initialization
    void Start()
    {
        capNhatThietke();
        iTween.MoveTo(goTop, iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInSine));
        iTween.MoveTo(goRight, iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInSine));
        iTween.MoveTo(gobutom, iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInSine));
        // Only the left panel's tween has an oncomplete, so the round starts through onStartGame
        // when its one-second slide ends.
        iTween.MoveTo(goLeft, iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInSine, "oncomplete", "onStartGame", "oncompletetarget", gameObject));
        setBg();
        listmap = new List<ThongTinOngNuoc>();
        Mainmenu.demLoadEndGame = 0;
        goGame = gameObject;
        FirebaseAnalytics.SetCurrentScreen("game", "Game");
        // Any ad view from the menu is disposed and the shared banner hidden before loadBanner
        // decides afresh which banner to show.
        if (Mainmenu.adView != null)
        {
            Mainmenu.adView.Dispose();
        }
        if (Mainmenu.bannerView != null)
        {
            Mainmenu.bannerView.Hide();
        }
        loadBanner();
        hienSokimcuong();
        // Music first plays 2 s in and is replayed every 15 s from then on.
        InvokeRepeating("moNhacNen", 2, 15);
        // Unity Ads setup waits 30 s; the second argument of Advertisement.Initialize is the
        // test-mode flag.
        Invoke("loadVideo", 30);
        // Once the stored skip flag is 1, the tutorial hints stay off in every later session.
        if (PlayerPrefs.GetInt("key_skip_simple", 0) == 1)
        {
            isSkip = true;
        }
        // isPause is static and may still be true from a previous scene, so it is cleared here.
        isPause = false;
    }

    /// <summary>
    /// Unlike huyHuongDanChoi, this also sets isSkip and saves it to PlayerPrefs, so the hints do
    /// not return.
    /// </summary>
    public void onClickSkip()
    {
        goSkip.SetActive(false);
        isSkip = true;//khong cho xem huong dan choi nua
        goMuiTen.SetActive(false);
        lblTouch.gameObject.SetActive(false);
        goAnNhannut.SetActive(false);
        PlayerPrefs.SetInt("key_skip_simple", 1);

    }

    /// <summary>
    /// Hides the tutorial widgets without touching isSkip or PlayerPrefs, so the hints can show
    /// again next round.
    /// </summary>
    public void huyHuongDanChoi()
    {
        goMuiTen.SetActive(false);
        lblTouch.gameObject.SetActive(false);
        goAnNhannut.SetActive(false);
        goSkip.SetActive(false);
    }

    void loadVideo()
    {
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
    }

    public void capNhatThietke()
    {
        // Width over height, e.g. 1080 x 1920 gives 0.5625.
        tyleManHinh = (float)Screen.width / Screen.height;
        Vector3 _v = goThietkechoi.gameObject.transform.localPosition;
        _v.y += dentaY;
        goThietkechoi.gameObject.transform.localPosition = _v;
    }

    public void loadBanner()
    {
        // Remote config: qc_banner_trong must be 1 for any banner; mode 0 loads the Fb banner,
        // mode 1 the Google one, reusing Mainmenu's view if it already exists.
        if (FirebaseRemoteConfig.GetValue("qc_banner_trong").LongValue == 1)
        {
            if (FirebaseRemoteConfig.GetValue("qc_banner_chedo").LongValue == 0)
            {
                Mainmenu.loadBannerFb(gameObject);
            }
            else if (FirebaseRemoteConfig.GetValue("qc_banner_chedo").LongValue == 1)
            {
                if (Mainmenu.bannerView != null)
                {
                    Mainmenu.bannerView.Show();
                }
                else
                {
                    Mainmenu.RequestBanner(GoogleMobileAds.Api.AdSize.SmartBanner, false);
                }
            }
            else
            {
                // A mode of 2 sends only kqRandom 0 to Fb, 1 draw in 10; a negative mode never
                // passes the test and always goes to Google.
                int kqRandom = UnityEngine.Random.Range(0, 10);
                // When the mode is 2 or higher it is a split: Random.Range(0, 10) gives 0..9, so a
                // mode of 4 sends 3 draws in 10 (kqRandom 0..2) to the Fb banner and the rest to
                // the Google banner. A mode of 11 or more always picks Fb.
                if (kqRandom < FirebaseRemoteConfig.GetValue("qc_banner_chedo").LongValue - 1)
                {
                    Mainmenu.loadBannerFb(gameObject);
                }
                else
                {
                    if (Mainmenu.bannerView != null)
                    {
                        Mainmenu.bannerView.Show();
                    }
                    else
                    {
                        Mainmenu.RequestBanner(GoogleMobileAds.Api.AdSize.SmartBanner, false);
                    }
                }
            }
        }

    }

    void setBg()
    {
        // The name is built from grupId, e.g. 1 loads "Bg1" from Resources; if no such texture
        // exists the result is null.
        bg.mainTexture = Resources.Load("Bg" + grupId) as Texture;
    }

    /// <summary>
    /// Reads the saved count (25 if none was saved), adds the delta, which may be negative, and
    /// saves it; no lower bound is applied.
    /// </summary>
    public void capnhatKimcuong(int thaydoi)
    {
        kimcuong = PlayerPrefs.GetInt("so_kim_cuong", 25);
        kimcuong += thaydoi;
        PlayerPrefs.SetInt("so_kim_cuong", kimcuong);
        hienSokimcuong();
    }

    public void hienSokimcuong()
    {
        // Reloads from PlayerPrefs, so the label shows the saved value, not whatever the field
        // held.
        kimcuong = PlayerPrefs.GetInt("so_kim_cuong", 25);
        lblKimcuong.text = kimcuong.ToString();
    }

    void moNhacNen()
    {
        NGUITools.PlaySound(nhacnen);
    }

    void onStartGame()
    {
        khoiTaoVanMoi();
    }

    // Update is called once per frame
    void Update()
    {
        // The back key opens the pause menu once; further presses do nothing until isPause is
        // cleared.
        if (Input.GetKeyDown(KeyCode.Escape) && !isPause)
        {
            isPause = true;
            pause.showPause();
        }
    }

    void taoDsOngMoi()
    {
        gOngMoi.AddChild(taoOngBatKy());
    }

    Transform taoOngBatKy()
    {
        LoaiOng loaiOng;
        // The new piece is parented under this object first; taoDsOngMoi or taoOngMoi then moves
        // it into the gOngMoi grid.
        GameObject go = NGUITools.AddChild(gameObject, prefOng);
        go.transform.position = new Vector3(0, 1f, 0);

        // The RANDOM_* constants act as rising cumulative thresholds, so each type's chance is its
        // band width over RANDOM_ONG_CHU_2L; if RANDOM_ONG_THANG were 40 and RANDOM_ONG_CHU_L 60,
        // draws 1..40 give a straight pipe and 41..60 an L.
        int kqRandom = UnityEngine.Random.Range(1, HangSo.RANDOM_ONG_CHU_2L + 1);
        if (kqRandom <= HangSo.RANDOM_ONG_THANG)
        {
            loaiOng = new LoaiOngThang(false);
        }
        else if (kqRandom <= HangSo.RANDOM_ONG_CHU_L)
        {
            loaiOng = new LoaiOngL(false);
        }
        else if (kqRandom <= HangSo.RANDOM_ONG_CHU_T)
        {
            loaiOng = new LoaiOngT(false);
        }
        else if (kqRandom <= HangSo.RANDOM_ONG_CHU_THAP_THONG)
        {
            loaiOng = new LoaiOngChuThapThong(false);
        }
        else if (kqRandom <= HangSo.RANDOM_ONG_CHU_THAP_KHONG_THONG)
        {
            loaiOng = new LoaiOngChuThapKhongThong(false);
        }
        else if (kqRandom <= HangSo.RANDOM_ONG_CHU_2L)
        {
            loaiOng = new LoaiOng2L(false);
        }
        else
        {
            loaiOng = new LoaiOngThang(false);
        }
        // The orientation is randomized before the type is assigned to the Ong component.
        loaiOng.setRandomHuong();
        go.GetComponent<Ong>().Loai_ong_nuoc = loaiOng;
        return go.transform;
    }

    void loadQuanCaoInterAds()
    {
        // Same scheme as loadBanner, with qc_full_battat as the on switch and qc_full_chedo as the
        // mode.
        if (FirebaseRemoteConfig.GetValue("qc_full_battat").LongValue == 1)
        {
            if (FirebaseRemoteConfig.GetValue("qc_full_chedo").LongValue == 0)
            {
                Mainmenu.loadInterAdsFb(gameObject);
            }
            else if (FirebaseRemoteConfig.GetValue("qc_full_chedo").LongValue == 1)
            {
                Mainmenu.loadInterAds();
            }
            else
            {
                int kqRandom = UnityEngine.Random.Range(0, 10);

                // This is the same split as the banner: a mode of 4 makes kqRandom < 3, so 3 in 10
                // loads go to the Fb interstitial. A mode of 11 or more always picks Fb.
                if (kqRandom < FirebaseRemoteConfig.GetValue("qc_full_chedo").LongValue - 1)
                {
                    Mainmenu.loadInterAdsFb(gameObject);

                }
                else
                {
                    Mainmenu.loadInterAds();
                }
            }
        }

    }

    public void khoiTaoVanMoi()
    {
        // Lessons 0 and 6 are the tutorial levels; the skip button appears only if skip was never
        // chosen.
        if (iBai == 0 || iBai == 6)
        {
            if (!isSkip)
            {
                goSkip.SetActive(true);
            }

        }
        if (ongDangRoi != null)
        {
            NGUITools.Destroy(ongDangRoi.gameObject);
        }
        // Each round schedules its own interstitial load 15 s later, so a quick restart queues
        // another.
        Invoke("loadQuanCaoInterAds", 15);
        demSoLanChoiLai++;
        diem = 0;
        lv = 0;
        setBg();
        lblDiem.text = diem.ToString();
        isPause = false;
        moreTurn.isXemVideo = false;
        // The grid is emptied before napBai fills it with the new layout.
        beChua.xoaHetCacOng();
        napBai(mapId);
        if (gOngMoi.transform.childCount > 0)
        {
            gOngMoi.RemoveChild(gOngMoi.GetChild(0));
            NGUITools.Destroy(gOngMoi.GetChild(0));
        }

        // In mode 1 a preview is made and at once consumed by taoOngMoi, which adds a fresh one;
        // in mode 2 only the preview is made, and no piece falls until kiemTraBe sees a clear.
        if (isOngRoi)
        {
            taoDsOngMoi();
            taoOngMoi();//ong moi roi vao o giua
        }
        if (kieuRoi == 2)
        {
            taoDsOngMoi();
        }

        lblTouch.gameObject.SetActive(false);
        goMuiTen.SetActive(false);
        goAnNhannut.SetActive(false);
        // Starts the looping arrow hint with the drag-up step 0.2 s after setup.
        if (iBai == 6 || iBai == 0)
        {
            if (!isSkip)
            {
                goAnNhannut.SetActive(true);
                Invoke("lenTren", 0.2f);
            }
        }

        // Lesson 1 shows a hint on the pipe in cell [8][3] of BeChua.listOchua after 0.2 s.
        if (iBai == 1)
        {
            Invoke("hienHuongDan", 0.2f);
        }
    }

    void hienHuongDan()
    {
        BeChua.listOchua[8][3].Ong_nuoc.themHuongDan();
    }

    /// <summary>
    /// The level string has the form "spins,mode|map", e.g. "20,1|..." gives 20 spins and drop mode
    /// 1; a missing field throws in Split indexing or int.Parse.
    /// </summary>
    public void napBai(int _iBai)
    {
        if (iBai != _iBai)//khong phai choi lai thi bo = 0
        {
            demSoLanChoiLai = 0;
        }
        iBai = _iBai;
        string _bai = configBaiChoi.getBai(iBai);
        string[] _mangbai = _bai.Split('|');
        listmap = configBaiChoi.loadMap(_mangbai[1]);
        listOngCanPha = new List<Ong>();
        // Every map cell is created on the grid, but only IsPha pipes are kept along with their
        // coordinates.
        for (int i = 0; i < listmap.Count; i++)
        {
            Ong _ong = beChua.taoOng(listmap[i]);
            if (_ong.Loai_ong_nuoc.IsPha)
            {
                _ong.X = listmap[i].X;
                _ong.Y = listmap[i].Y;
                listOngCanPha.Add(_ong);
            }
        }
        _mangbai = _mangbai[0].Split(',');
        soLanQuay = int.Parse(_mangbai[0]);
        kieuRoi = int.Parse(_mangbai[1]);
        isOngRoi = kieuRoi == 1;
        // A zero delta just refreshes the spins label.
        capNhatSoLanQuay(0);
        // Lesson 0 shows its own best score, read with index -1; other lessons show the total over
        // all levels.
        if (iBai == 0)
        {
            lblTitleDiem.text = "HI-SCORE";
            lblDiemTopNhat.text = DiemBaiChoi.getDiem(-1).ToString();
        }
        else
        {
            lblTitleDiem.text = "TL-SCORE";
            lblDiemTopNhat.text = DiemBaiChoi.getTongDiem().ToString();
        }

    }

    /// <summary>
    /// Linear search by grid position that skips null slots and returns -1 when absent;
    /// capNhaListCanPha ignores -1 and any index past the end.
    /// </summary>
    public int indextTrongListcanPha(int _x, int _y)
    {
        for (int i = 0; i < listOngCanPha.Count; i++)
        {
            if (listOngCanPha[i] != null && listOngCanPha[i].X == _x && listOngCanPha[i].Y == _y)
            {
                return i;
            }
        }
        return -1;
    }

    public void capNhaListCanPha(int _indext, Ong _ong)
    {
        if (listOngCanPha.Count > _indext && _indext > -1)
        {
            listOngCanPha[_indext] = _ong;
        }
    }

    /// <summary>
    /// Adds the delta, negative to spend, and refreshes the label; no lower bound is applied here.
    /// </summary>
    public void capNhatSoLanQuay(int _soLanQuay)
    {
        soLanQuay += _soLanQuay;
        lblSoLanQuay.text = soLanQuay.ToString();
    }

    /// <summary>
    /// Only animates "+N spins", scaling from 0.2 to 1 over 2 s and hiding at 2.5 s; the spin count
    /// itself changes in capNhatChiSo.
    /// </summary>
    public void congLuotQuay(int soluotthem)
    {
        lblSpinsPlus.gameObject.SetActive(true);
        lblSpinsPlus.text = "+" + soluotthem.ToString() + " spins";
        lblSpinsPlus.transform.localScale = new Vector3(0.2f, 0.2f);
        iTween.ScaleTo(lblSpinsPlus.gameObject, new Vector3(1f, 1f), 2f);
        Invoke("anSpinsPlus", 2.5f);
    }
    void anSpinsPlus()
    {
        lblSpinsPlus.gameObject.SetActive(false);
    }

    /// <summary>
    /// Feedback only: a 3 s tooltip and a shake of both add-spins buttons, with no change to state.
    /// </summary>
    public void hetSoLanQuay()
    {
        tooltip.showText("You dont have enough spins", 3);
        iTween.PunchRotation(goThemLuotQuay1, new Vector3(0, 0, 86), 3f);
        iTween.PunchRotation(goThemLuotQuay2, new Vector3(0, 0, 68), 3f);
        iTween.PunchScale(goThemLuotQuay1, new Vector3(0.5f, 0.5f, 0), 3f);
        iTween.PunchScale(goThemLuotQuay2, new Vector3(0.5f, 0.5f, 0), 3f);
    }

    /// <summary>
    /// Each cleared pipe adds DIEM_MOT_ONG, and integer division gives bonus spins: if
    /// SO_ONG_AN_DE_THEM_LAN_QUAY were 5, 12 pipes give 2 spins and 4 pipes give 0, still shown as
    /// "+0 spins".
    /// </summary>
    public void capNhatChiSo(int SoOng)
    {
        if (SoOng > 0)
        {
            diem += (SoOng * HangSo.DIEM_MOT_ONG);
            soLanQuay += SoOng / HangSo.SO_ONG_AN_DE_THEM_LAN_QUAY;
            congLuotQuay(SoOng / HangSo.SO_ONG_AN_DE_THEM_LAN_QUAY);
        }
        lblDiem.text = diem.ToString();
        lblSoLanQuay.text = soLanQuay.ToString();
        capNhatCapDo();
    }

    /// <summary>
    /// Thresholds are tested from the top down, so the highest one reached wins; a score between
    /// LV_3 and LV_4 gives level 3, provided LV_1..LV_10 rise.
    /// </summary>
    void capNhatCapDo()
    {
        if (diem >= HangSo.LV_10)
        {
            lv = 10;
        }
        else if (diem >= HangSo.LV_9)
        {
            lv = 9;
        }
        else if (diem >= HangSo.LV_8)
        {
            lv = 8;
        }
        else if (diem >= HangSo.LV_7)
        {
            lv = 7;
        }
        else if (diem >= HangSo.LV_6)
        {
            lv = 6;
        }
        else if (diem >= HangSo.LV_5)
        {
            lv = 5;
        }
        else if (diem >= HangSo.LV_4)
        {
            lv = 4;
        }
        else if (diem >= HangSo.LV_3)
        {
            lv = 3;
        }
        else if (diem >= HangSo.LV_2)
        {
            lv = 2;
        }
        else if (diem >= HangSo.LV_1)
        {
            lv = 1;
        }
        else
        {
            lv = 0;
        }
        lblLv.text = lv.ToString();
    }

    /// <summary>
    /// Checks for game over first; otherwise the preview piece becomes the falling piece with lv +
    /// 1 passed on, and a new random preview replaces it.
    /// </summary>
    public void taoOngMoi()
    {
        if (beChua.isGameOver())
        {
            gameOver();
        }
        else
        {
            Transform child = gOngMoi.GetChild(0);
            Ong ong = child.gameObject.GetComponent<Ong>();
            GameObject go = NGUITools.AddChild(gameObject, prefOngNuocRoi);
            ongDangRoi = go.GetComponent<OngNuocRoi>();
            // Lesson 6 always, and lesson 0 for its first piece, spawn a straight pipe at
            // orientation 0 and reset the tutorial touch flags.
            if (iBai == 6 || (iBai == 0 && iOngThu == 0))//Thu so oi 1
            {
                iOngThu++;
                isTouchLeft = false;
                isTouchRight = false;
                isTouchUp = false;
                isTouchDownt = false;
                ongDangRoi.themOng(LoaiOng.ONG_THANG, 0, lv + 1, this);
            }
            else
            {
                // The first ordinary piece hides any tutorial widget still shown and sets isSkip
                // in memory only, not in PlayerPrefs.
                if (!isSkip || goMuiTen.activeSelf || goAnNhannut.activeSelf || goSkip.activeSelf || lblTouch.gameObject.activeSelf)
                {
                    goMuiTen.SetActive(false);
                    lblTouch.gameObject.SetActive(false);
                    goAnNhannut.SetActive(false);
                    goSkip.SetActive(false);
                    isSkip = true;
                }
                ongDangRoi.themOng(ong.Loai_ong_nuoc.Loai_ong_nuoc, ong.Loai_ong_nuoc.Huong_Ong, lv + 1, this);
            }
            // Removed only after its type and orientation were copied into the falling piece.
            gOngMoi.RemoveChild(child);
            NGUITools.Destroy(child.gameObject);
            gOngMoi.AddChild(taoOngBatKy());
            NGUITools.PlaySound(chamdat, 0.5f);
        }


    }

    /// <summary>
    /// Clears isPause, then returns early if any cell's _rotate object is active, so the check runs
    /// only on a still board.
    /// </summary>
    public void kiemTraBe()
    {
        isPause = false;
        foreach (List<OChua> ds in BeChua.listOchua)
        {
            foreach (OChua oc in ds)
            {
                if (oc._rotate.gameObject.activeSelf)
                {
                    return;//dang xoay thi ket qua la chua phai
                }
            }
        }
        kqKt = beChua.kiemTraBeNuoc(listOngCanPha);
        // Input is paused only when two or more pipes clear; a single pipe is scored without
        // pausing.
        if (kqKt.SoOng > 1 && kqKt.SoSao == 0)//Kiem tra bể xong rồi thì đừng cho quay hay làm  ngo khac
        {
            isPause = true;

            NGUITools.PlaySound(anOng);
            if (kieuRoi == 2 && !isOngRoi)
            {
                isOngRoi = true;
                taoOngMoi();
            }
        }
        // Runs even when nothing cleared, so the score, spins and level labels always refresh.
        capNhatChiSo(kqKt.SoOng);
        if (kqKt.SoSao > 0)
        {
            if (iBai == 6 || iBai == 0)
            {
                isTouchDownt = true;
            }
            isPause = true;
            // Integer division again: SoRoi 4 ends the round after 5 s, and SoRoi 5 does too.
            Invoke("ketThucvan", kqKt.SoRoi / 2 + 3);
        }
        if (kqKt.SoOng > 0 && kqKt.SoSao == 0)
        {
            // The delay is computed in int and only then passed as a float, so SoRoi 5 waits 4.0 s,
            // not 4.5. This check calls itself again after the drops finish. The loop stops once a
            // check finds no pipes or finds stars.
            Invoke("kiemTraBe", kqKt.SoRoi / 2 + 2);
        }

    }

    /// <summary>
    /// Score reports go out only for a signed-in user, and the callback ignores the result.
    /// </summary>
    void capNhapDiemLenBxh()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(DiemBaiChoi.getTongDiem(), "YOUR_TOTAL_SCORE_LEADERBOARD_ID", (bool success) =>
            {

            });
        }
    }
    void capNhapDiemSimpleLenBxh()
    {
        if (Social.localUser.authenticated)
        {
            // Reports lesson 0's best score, read with index -1.
            Social.ReportScore(DiemBaiChoi.getDiem(-1), "YOUR_HIGH_SCORE_LEADERBOARD_ID", (bool success) =>
            {

            });
        }
    }

    void capNhapSaoLenBxh()
    {
        if (Social.localUser.authenticated)
        {
            // Reports DiemBaiChoi.tongSao(3) to the stars board.
            Social.ReportScore(DiemBaiChoi.tongSao(3), "YOUR_STARS_LEADERBOARD_ID", (bool success) =>
            {

            });
        }
    }

    /// <summary>
    /// Saves the result with index iBai - 1, so lesson 0 saves at -1, the same index napBai reads
    /// its best score from; the end screen gets 0 stars.
    /// </summary>
    void gameOver()
    {
        Debug.Log("Game OVER");
        Firebase.Analytics.FirebaseAnalytics.LogEvent("Game Over", "Diem", diem);
        Mainmenu.showInterstitialAd("Game OVER");
        DiemBaiChoi.capNhatDiemSao(iBai - 1, kqKt.SoSao, diem);
        if (pause.gameObject.activeSelf)
        {
            // The pause popup is closed first so it does not stay over the end screen.
            pause.closePause();
        }
        endGame.gameObject.SetActive(true);
        endGame.setInfo(iBai, 0, diem);
        if (iBai == 0)
        {
            capNhapDiemSimpleLenBxh();
        }
    }

    void ketThucvan()
    {
        Mainmenu.showInterstitialAd("Game OVER");
        // Final score adds DIEM_MOT_SAO per star and DIEM_MOT_LAN_QUAY per unused spin; with 2
        // stars and 3 spins left that is 2 * DIEM_MOT_SAO + 3 * DIEM_MOT_LAN_QUAY, and it is saved
        // before the end screen opens.
        diem = diem + kqKt.SoSao * HangSo.DIEM_MOT_SAO + soLanQuay * HangSo.DIEM_MOT_LAN_QUAY;
        DiemBaiChoi.capNhatDiemSao(iBai - 1, kqKt.SoSao, diem);
        if (pause.gameObject.activeSelf)
        {
            pause.closePause();
        }
        endGame.gameObject.SetActive(true);
        endGame.setInfo(iBai, kqKt.SoSao, diem);
        capNhapDiemLenBxh();
        capNhapSaoLenBxh();
    }

    /// <summary>
    /// Computes the same total as ketThucvan but skips DiemBaiChoi.capNhatDiemSao and shows 3 stars
    /// whatever kqKt.SoSao holds.
    /// </summary>
    public void onCompleteBangKimCuong()
    {
        diem = diem + kqKt.SoSao * HangSo.DIEM_MOT_SAO + soLanQuay * HangSo.DIEM_MOT_LAN_QUAY;
        if (pause.gameObject.activeSelf)
        {
            pause.closePause();
        }
        endGame.gameObject.SetActive(true);
        endGame.setInfo(iBai, 3, diem);
        capNhapDiemLenBxh();
        capNhapSaoLenBxh();
    }

    void FixedUpdate()
    {
    }

    /// <summary>
    /// Every input handler does nothing while paused or while no piece is falling.
    /// </summary>
    public void onClickXuong()
    {
        if (isPause)
        {
            return;
        }
        if (ongDangRoi != null)
        {
            ongDangRoi.xuongGiuoi();
        }
    }

    /// <summary>
    /// Holding the pointer down makes the piece fall fast; OnPointerUp stops the fast fall.
    /// </summary>
    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (isPause)
        {
            return;
        }
        Debug.Log("down");
        if (ongDangRoi != null)
        {
            ongDangRoi.xuongNhanh();
        }

    }

    public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (isPause)
        {
            return;
        }
        if (ongDangRoi != null)
        {
            ongDangRoi.dungXuongNhanh();
        }
        Debug.Log("up");
    }

    public void onClickPhai()
    {
        if (isPause)
        {
            return;
        }
        if (ongDangRoi != null)
        {
            ongDangRoi.sangPhai();
        }

    }

    public void onClickTrai()
    {
        if (isPause)
        {
            return;
        }
        if (ongDangRoi != null)
        {
            ongDangRoi.sangTrai();
        }

    }

    public void onClickQuay()
    {
        if (isPause)
        {
            return;
        }
        if (ongDangRoi != null)
        {
            ongDangRoi.quay();
        }

    }

    /// <summary>
    /// Pauses play while the more-turns popup is open.
    /// </summary>
    public void onClickThemLuot()
    {
        isPause = true;
        moreTurn.gameObject.SetActive(true);
    }

    public void onClickPause()
    {
        isPause = true;
        pause.showPause();
    }

    public void onClickBaoLoi()
    {
        string email = "bugs@plumber.example";
        string subject = "Puzzle - Plumber error v" + Application.version;
        // The body carries the level strings and beChua's grid dump between the Code markers, and
        // the platform suffix is added to the subject before escaping.
        string body = "v" + Application.version + " ****Code****" + strMapOng + "-" + strOngThong + "-" + beChua.inCacOngTrongMap() + "****End****";
        body = MyEscapeURL(body);
        if (Application.platform == RuntimePlatform.Android)
        {
            subject += " Android v";
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            subject += " IOS v";
        }
        subject = MyEscapeURL(subject);

        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
        Debug.Log(body);
    }

    private string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    public void moDan()
    {
    }

    /// <summary>
    /// Tutorial arrow: each step tweens the arrow and names itself as oncomplete, so it loops until
    /// its flag is set, then passes control on: up to left to right to down.
    /// </summary>
    public void sangTrai()
    {
        if (isTouchLeft)
        {
            sangPhai();
            return;
        }

        goMuiTen.GetComponent<modan>().widget.alpha = 1;
        lblTouch.text = "Drag Left";

        goMuiTen.transform.localRotation = Quaternion.Euler(0, 0, 90);
        goMuiTen.transform.localPosition = new Vector3(0, 0, 0);
        iTween.MoveTo(goMuiTen, iTween.Hash("position", new Vector3(-180, 0, 0), "islocal", true, "time", 1.5f, "oncomplete", "sangTrai", "easetype", iTween.EaseType.easeOutBack, "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Once isTouchRight is set, control passes to the final drag-down step.
    /// </summary>
    public void sangPhai()
    {
        if (isTouchRight)
        {
            xuongGiuoi();
            return;
        }

        goMuiTen.GetComponent<modan>().widget.alpha = 1;
        lblTouch.text = "Drag right";
        goMuiTen.transform.localRotation = Quaternion.Euler(0, 0, -90);
        goMuiTen.transform.localPosition = new Vector3(-180, 0, 0);
        iTween.MoveTo(goMuiTen, iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 1.5f, "oncomplete", "sangPhai", "easetype", iTween.EaseType.easeOutBack, "oncompletetarget", gameObject));

    }

    /// <summary>
    /// The chain's entry point; it is the only step that makes the arrow and label visible.
    /// </summary>
    public void lenTren()
    {
        if (isTouchUp)
        {
            sangTrai();
            return;
        }

        goMuiTen.GetComponent<modan>().widget.alpha = 1;
        lblTouch.gameObject.SetActive(true);
        lblTouch.text = "Drag up";
        goMuiTen.SetActive(true);
        goMuiTen.transform.localRotation = Quaternion.Euler(0, 0, 0);
        goMuiTen.transform.localPosition = new Vector3(-80, -100, 0);
        iTween.MoveTo(goMuiTen, iTween.Hash("position", new Vector3(-80, 90, 0), "islocal", true, "time", 1.5f, "oncomplete", "lenTren", "easetype", iTween.EaseType.easeOutBack, "oncompletetarget", gameObject));

    }

    /// <summary>
    /// Once isTouchDownt is set, which kiemTraBe does on stars in lessons 0 and 6, every hint is
    /// hidden and lesson 0 also sets isSkip.
    /// </summary>
    public void xuongGiuoi()
    {
        lblTouch.text = "Drag down";
        if (isTouchDownt)
        {
            if (iBai == 0)
            {
                isSkip = true;
            }
            goMuiTen.SetActive(false);
            lblTouch.gameObject.SetActive(false);
            goAnNhannut.SetActive(false);
            return;
        }

        goMuiTen.GetComponent<modan>().widget.alpha = 1;
        goMuiTen.transform.localRotation = Quaternion.Euler(0, 0, 180);
        goMuiTen.transform.localPosition = new Vector3(-80, 90, 0);
        iTween.MoveTo(goMuiTen, iTween.Hash("position", new Vector3(-80, -100, 0), "islocal", true, "time", 1.5f, "oncomplete", "xuongGiuoi", "easetype", iTween.EaseType.easeOutBack, "oncompletetarget", gameObject));

    }
}
