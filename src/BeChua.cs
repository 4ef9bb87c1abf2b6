/*
 * Builds a 9-row by 5-column board of OChua cells, places Ong pieces in them, and resolves each
 * check for connected paths. Start lays the cells out once in the UIGrid and fills the static
 * listOchua, indexed [row][column]. Every later method reads that list, so none of them can run
 * before taoCacOChua. kiemTraBeNuoc drives a turn: it gets paths from TimDuongOng.Tim, tallies
 * them, removes or strips their pieces through xoaCacOngThong, lets the remaining pieces fall with
 * capNhatBe and soHangChuyen, and scores up to three stars. isGameOver then reports whether the
 * top row holds a piece.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BeChua : MonoBehaviour {
    /// <summary>
    /// Row count. Row 0 is the row isGameOver inspects, and capNhatBe moves pieces toward row
    /// CHIEU_CAO-1.
    /// </summary>
    public static int CHIEU_CAO = 9;
    /// <summary>
    /// Column count. It is also the UIGrid's items per line, so the grid wraps after each row of
    /// cells made in taoCacOChua.
    /// </summary>
    public static int CHIEU_RONG = 5;
    public static int DO_RONG = 74;
    public GameObject prefOchua;
    public GameObject prefOngNuoc;
    public UIGrid beChua;
    /// <summary>
    /// Static, so all instances share it and any instance running taoCacOChua replaces it. It is
    /// indexed [y][x], the reverse of the (x, y) argument order taoOng takes.
    /// </summary>
    public static List<List<OChua>> listOchua;
    /// <summary>
    /// Passed to each created cell, and given the path and board snapshots in kiemTraBeNuoc.
    /// </summary>
    public Game _game;

    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
        // Set before taoCacOChua adds the cells, so the grid lays them out CHIEU_RONG per line.
        beChua.maxPerLine = CHIEU_RONG;
        taoCacOChua();
    }
    /// <summary>
    /// Empties every cell and passes false to xoaOng, whereas path removal in xoaCacOngThong passes
    /// true.
    /// </summary>
    public void xoaHetCacOng()
    {
        for (int iRow = 0; iRow < CHIEU_CAO; iRow++)
        {
            for (int iCol = 0; iCol < CHIEU_RONG; iCol++)
            {
                listOchua[iRow][iCol].xoaOng(false);
            }
        }
    }
    void taoCacOChua()
    {
        listOchua = new List<List<OChua>>();
        OChua oChua;
        // Rows are the outer loop and columns the inner one, so cells join the grid in row-major
        // order, matching the [row][column] layout of listOchua.
        for (int iRow = 0; iRow < CHIEU_CAO; iRow++)
        {
            List<OChua> listRow = new List<OChua>();
            for (int iCol = 0; iCol < CHIEU_RONG; iCol++)
            {

                oChua = NGUITools.AddChild(this.gameObject, prefOchua).GetComponent<OChua>();
                oChua._game = _game;
                oChua.name = "ochua  " + iRow + "-" + iCol;
                // setXY takes the column first, then the row.
                oChua.setXY(iCol, iRow);
                beChua.AddChild(oChua.gameObject.transform);
                listRow.Add(oChua);
            }
            listOchua.Add(listRow);
        }
    }
    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so the type falls in
    /// 1..RANDOM_ONG_CHU_2L inclusive. Direction -1 makes taoOng pick a random direction, and the
    /// special value is 0.
    /// </summary>
    Ong taoOngBatKy(int _x, int _y, bool isPha)
    {
        int iran = UnityEngine.Random.Range(1, HangSo.RANDOM_ONG_CHU_2L + 1);
        return taoOng(_x, _y, iran, -1, 0, isPha);
        
    }
    /// <summary>
    /// Builds a piece from loaded level data. PhaiAn equal to 1 sets isPha, and any other value
    /// clears it.
    /// </summary>
    public Ong taoOng(ThongTinOngNuoc ttOng)
    {
        return taoOng(ttOng.X, ttOng.Y, ttOng.LoaiOng, ttOng.Huong, ttOng.DacTinh, ttOng.PhaiAn == 1);
    }
    public Ong taoOng(int _x, int _y, int _loaiOng, int _huong, int dacTinh = 0, bool isPha = false)
    {
        // An _x outside 0..CHIEU_RONG-1 or a _y outside 0..CHIEU_CAO-1 throws from the list
        // indexer.
        OChua o = listOchua[_y][_x];
        Ong ong_nuoc;
        ong_nuoc = NGUITools.AddChild(o.gameObject, prefOngNuoc).GetComponent<Ong>();
        LoaiOng new_Loai_Ong;

        // Type values that match no case fall to the default and become a straight piece.
        switch (_loaiOng)
        {
            case LoaiOng.ONG_THANG:
                new_Loai_Ong = new LoaiOngThang(isPha);
                break;
            case LoaiOng.ONG_CHU_L:
                new_Loai_Ong = new LoaiOngL(isPha);
                break;
            case LoaiOng.ONG_CHU_T:
                new_Loai_Ong = new LoaiOngT(isPha);
                break;
            case LoaiOng.ONG_CHU_THAP_KHONG_THONG:
                new_Loai_Ong = new LoaiOngChuThapKhongThong(isPha);
                break;
            case LoaiOng.ONG_CHU_THAP_THONG:
                new_Loai_Ong = new LoaiOngChuThapThong(isPha);
                break;
            case LoaiOng.ONG_CHU_2L:
                new_Loai_Ong = new LoaiOng2L(isPha);
                break;
            default:
                new_Loai_Ong = new LoaiOngThang(isPha);
                break;
        }
        new_Loai_Ong.IsPha = isPha;
        // -1 asks for a random direction; any other value is stored as given.
        if (_huong == -1)
        {
            new_Loai_Ong.setRandomHuong();
        }
        else
        {
            new_Loai_Ong.Huong_Ong = _huong;
        }
        new_Loai_Ong.Dac_tinh = dacTinh;

        ong_nuoc.Loai_ong_nuoc = new_Loai_Ong;

        // Scoring, falling and inCacOngTrongMap reach pieces through OChua.Ong_nuoc, so the piece
        // counts as on the board only after this link is made.
        o.Ong_nuoc = ong_nuoc;
        return ong_nuoc;
    }
    /// <summary>
    /// Resolves one check against the pieces that must be cleared. It returns KetQuaKiemTra(cells
    /// in all paths, stars, largest fall in rows). Stars stay 0 unless at least one path was found
    /// and listcanPha is non-empty.
    /// </summary>
    public KetQuaKiemTra kiemTraBeNuoc(List<Ong> listcanPha)
    {
        int nPhaXot=0;
        int nSao = 0;
        int nRoi = 0;
        List<List<OChua>> ongThong = TimDuongOng.Tim(listOchua);

        string strOngThong = string.Empty;
        int nongdc = 0;
        for (int iong = 0; iong < ongThong.Count; iong++)
        {
            // Totals the cells across all paths. A cell that belongs to two paths is counted once
            // for each path.
            nongdc += ongThong[iong].Count;
            strOngThong=string.Empty;
            for (int i2 = 0; i2 < ongThong[iong].Count; i2++)
            {
                strOngThong += ongThong[iong][i2].toaDo()+",";
                for (int i3 = 0; i3 < listcanPha.Count; i3++)
                {
                    // A required piece counts when its coordinates match a path cell, unless the
                    // piece's type is flagged An_haiLan. Null entries are skipped.
                    if ((listcanPha[i3] != null) && (listcanPha[i3].X == ongThong[iong][i2].X) && (listcanPha[i3].Y == ongThong[iong][i2].Y) && (!ongThong[iong][i2].Ong_nuoc.Loai_ong_nuoc.An_haiLan))
                    {
                        nPhaXot++;
                    }
                }
            }
            Debug.Log(strOngThong);
        }
        // Both snapshots are taken before the paths are removed, so strMapOng records the board as
        // it stood. strOngThong holds only the last path's coordinates by this point.
        if (ongThong.Count > 0)
        {
            _game.strOngThong = strOngThong;
            _game.strMapOng = inCacOngTrongMap();
        }
        // Removal runs before capNhatBe so that the freed cells are already empty when falls are
        // measured.
        xoaCacOngThong(ongThong);
        if(ongThong.Count>0)
            nRoi=capNhatBe();
        if ((ongThong.Count > 0) && (listcanPha.Count > 0))
        {
            //lay cac o can phai xoa, neu = duong ong thi sao++
            int nPhaPhaiAn = listcanPha.Count;
            // First star. For example, with three required pieces all three must have been
            // matched; if only two matched, nPhaXot is 2 and no star is given.
            if (nPhaXot == nPhaPhaiAn)
            {
                nSao++;
            }
            // Reused to count the IsPha pieces still on the board after removal and falling.
            nPhaXot = 0;
            int n0kconxot = 0;//bien dem so o khong con bi chua
            //sao=3, neu kong chua dong nuoc pha dc
            for (int iH = 0; iH < CHIEU_CAO; iH++)
            {
                for (int iR = 0; iR < CHIEU_RONG; iR++)
                {
                    if (!listOchua[iH][iR].isTrong())
                    {
                        n0kconxot++;
                        if (listOchua[iH][iR].Ong_nuoc.Loai_ong_nuoc.IsPha)
                            nPhaXot++;
                    }
                }
            }
            // Second star: no IsPha piece remains on the board.
            if (nPhaXot == 0)
            {
                nSao++;
            }
            // Third star: every cell is empty. With the first two stars this gives nSao a range of
            // 0 to 3.
            if (n0kconxot == 0)
            {
                nSao++;
            }
            Debug.Log("sao = " + nSao);
        }
        return new KetQuaKiemTra(nongdc,nSao, nRoi);
    }
    
    /// <summary>
    /// Returns true as soon as any cell in row 0 holds a piece; lower rows are never checked.
    /// </summary>
    public bool isGameOver(){
        for (int iCol = 0; iCol < CHIEU_RONG; iCol++)
        {
            if (!listOchua[0][iCol].isTrong())
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Applies falling after paths are removed and returns the largest drop in rows, or 0 if
    /// nothing moved. Pieces whose type is flagged Khong_roi stay put, and the pieces above them
    /// land on them.
    /// </summary>
    private int capNhatBe()
    {
        int nRow = 0;
        int nRowMax = 0;
        // The bottom row is skipped because it cannot fall. Going upward means each lower piece
        // has already landed before the piece above it is measured.
        for (int iRow = CHIEU_CAO - 2; iRow >= 0; iRow--)//bat dau tu hang 2 tu duoi len
        {
            for (int iCol = 0; iCol < CHIEU_RONG; iCol++)
            {
                if ((!listOchua[iRow][iCol].isTrong()) && (!listOchua[iRow][iCol].Ong_nuoc.Loai_ong_nuoc.Khong_roi))
                {
                    nRow = soHangChuyen(iCol, iRow);//tim so hang can chuyen
                    if (nRow > 0)
                    {
                        if (nRow > nRowMax)
                        {
                            nRowMax = nRow;
                        }
                        //chuyen cac ong nuoc can chuyen
                        listOchua[iRow + nRow][iCol].themOngDichuyen(listOchua[iRow][iCol].Ong_nuoc, nRow/2);

                        // The source cell is cleared only after the target cell has taken the
                        // piece. The piece is handed over with nRow/2, which uses integer
                        // division, so a drop of 3 passes 1.
                        listOchua[iRow][iCol].Ong_nuoc = null;
                    }
                }
            }
        }
        return nRowMax;
    }

    /// <summary>
    /// Counts the empty cells directly below (_x, _y), up to the first occupied cell or the bottom
    /// edge. Example: a piece at row 5, with rows 6 and 7 empty and row 8 occupied, stops the loop
    /// with nRow at 3; the decrement then returns 2. If the cell just below is full, the result is
    /// 0.
    /// </summary>
    int soHangChuyen(int _x, int _y)
    {
        int nRow = 1;
        while ((_y +nRow< CHIEU_CAO) && (listOchua[_y+nRow][_x].isTrong()))
        {
            nRow++;
        }
        nRow--;
        return nRow;
    }
    /// <summary>
    /// Visits every cell of every path. The isTrong check skips cells that are already empty, such
    /// as a cell removed earlier in this loop because it belongs to more than one path.
    /// </summary>
    void xoaCacOngThong(List<List<OChua>> ongThong){
                for (int iDuong = 0; iDuong < ongThong.Count; iDuong++)
                {
                    for (int iOChua = 0; iOChua < ongThong[iDuong].Count; iOChua++)
                    {
                        if (!ongThong[iDuong][iOChua].isTrong())
                        {
                            // An_haiLan pieces are not removed here; phaLopBam runs instead. A
                            // moss coating is reset to 0, while a rust one keeps its value and also
                            // calls doiOng.
                            if (ongThong[iDuong][iOChua].Ong_nuoc.Loai_ong_nuoc.An_haiLan)
                            {
                                ongThong[iDuong][iOChua].Ong_nuoc.phaLopBam();
                                if (ongThong[iDuong][iOChua].Ong_nuoc.Loai_ong_nuoc.Dac_tinh == loaiBam.BAM_REU)
                                {
                                    ongThong[iDuong][iOChua].Ong_nuoc.Loai_ong_nuoc.Dac_tinh = 0;
                                    ongThong[iDuong][iOChua].Ong_nuoc.xoaCongDung();
                                }
                                if (ongThong[iDuong][iOChua].Ong_nuoc.Loai_ong_nuoc.Dac_tinh == loaiBam.BAM_RI)
                                {
                                    ongThong[iDuong][iOChua].Ong_nuoc.xoaCongDung();
                                    ongThong[iDuong][iOChua].Ong_nuoc.doiOng();
                                }
                            }
                            else
                            {
                                //apply anim giai phong
                                ongThong[iDuong][iOChua].xoaOng(true);
                            }
                        }
                    }
                }
    }

    /// <summary>
    /// Writes every occupied cell as "(x,y,type,direction) " in row-major order, starting with row
    /// 0. An empty board gives an empty string.
    /// </summary>
    public string inCacOngTrongMap()
    {
        String strMap = string.Empty;
        for (int i = 0; i < CHIEU_CAO; i++){
				for (int i1 = 0; i1 < CHIEU_RONG; i1++){
                if (!listOchua[i][i1].isTrong())
                {
                    strMap+="(" + listOchua[i][i1].X + "," + listOchua[i][i1].Y + "," + listOchua[i][i1].Ong_nuoc.Loai_ong_nuoc.Loai_ong_nuoc + "," + listOchua[i][i1].Ong_nuoc.Loai_ong_nuoc.Huong_Ong + ") ";
                }
            }
        }
        return strMap;
    }
}
