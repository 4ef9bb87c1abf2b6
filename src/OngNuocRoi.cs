/*
 * Drives one falling pipe. It spawns a child Ong near the top of the board, moves it by keyboard
 * or swipe, and lowers it by buocRoi units at most once every THOI_GIAN_ROI seconds. When a step
 * down lands on an invalid spot, the step is undone and the pipe is handed to the OChua there;
 * Game then spawns the next piece and checks the board. isBusy throttles input. On iBai 6 or 0
 * without isSkip, moves unlock in the order up, left, right, down.
 */
using UnityEngine;
using System;
public class OngNuocRoi : MonoBehaviour
{
	private static int DENTA_MOVE = 90;
	private static int DENTA_UP = 90;
	public const float TIME_DELAY = 0.1f;
	public const float THOI_GIAN_ROI = 0.033f;
	public const int BUOC_ROI_DAU=1;
	public const int BUOC_ROI_NHANH = 74;
	
	private float cacheX = 0;
	private float cacheY = 0;
	public GameObject prefOngNuoc;
	public int buocRoi=3;
	public int buocRoiChuan=3;
	public bool isBusy = true;
	private float lastFall=0;
	private Ong ongNuoc;

	private LoaiOng loai;
	private int huong;
	public Game game;

	void Awake()
	{
		
	}
	
	void Start ()
	{
		// Input is ignored for the first half second, because isBusy starts out true.
		Invoke("unBusy",0.5f);
	}

	private void tamdung()
	{
		buocRoi=0;
	}

	public void themOng(int _loaiOng, int _huong, int _buocRoi, Game _game)
	{
		// buocRoiChuan keeps the normal step, so dungXuongNhanh can restore it after a fast drop.
		this.buocRoi=_buocRoi;
		this.buocRoiChuan=_buocRoi;
		this.game = _game;
		// The spawn direction is kept so that themVaoBe can charge one turn if the pipe lands
		// facing another way.
		this.huong =_huong;

		ongNuoc = NGUITools.AddChild(gameObject,prefOngNuoc).GetComponent<Ong>();
		ongNuoc.transform.localPosition = new Vector3(game.beChua.transform.localPosition.x,BeChua.DO_RONG*(BeChua.CHIEU_CAO-1)/2+(game.beChua.transform.localPosition.y+game.beChua.transform.parent.localPosition.y-2));
		
		transform.localPosition += new Vector3(0,0);

		switch (_loaiOng)
		{
			case LoaiOng.ONG_THANG:
				loai = new LoaiOngThang(false);
			break;

			case LoaiOng.ONG_CHU_L:
				loai = new LoaiOngL(false);
			break;

			case LoaiOng.ONG_CHU_T:
				loai = new LoaiOngT(false);
			break;

			case LoaiOng.ONG_CHU_THAP_KHONG_THONG:
				loai = new LoaiOngChuThapKhongThong(false);
			break;

			case LoaiOng.ONG_CHU_THAP_THONG:
				loai = new LoaiOngChuThapThong(false);
			break;

			case LoaiOng.ONG_CHU_2L:
				loai = new LoaiOng2L(false);
			break;

			default:
				loai = new LoaiOngThang(false);
			break;
		}
		
		loai.Huong_Ong = _huong;
		ongNuoc.Loai_ong_nuoc = loai;

		// On these iBai values, unless isSkip is set, tamdung sets the step to 0 after 6 s. The
		// piece then holds until a touch ending restores buocRoiChuan or a down move sets the fast
		// step.
		if(game.iBai  == 6 || game.iBai == 0 )
		{
			if(!game.isSkip)
				Invoke("tamdung",6f);
		}
	}
	
	void taoOng()
	{
		ongNuoc = NGUITools.AddChild(gameObject,prefOngNuoc).GetComponent<Ong>();
		ongNuoc.transform.localPosition = new Vector3(game.beChua.transform.localPosition.x,BeChua.DO_RONG*(BeChua.CHIEU_CAO-1)/2+game.beChua.transform.localPosition.y);
		
		transform.localPosition += new Vector3(0,0);

		int loaiOng = UnityEngine.Random.Range(1,HangSo.RANDOM_ONG_CHU_2L+1);
		Debug.Log("loaiOng="+loaiOng);
		if(loaiOng<=HangSo.RANDOM_ONG_THANG)
		{
			loai = new LoaiOngThang(false);
		}
		else if(loaiOng<=HangSo.RANDOM_ONG_CHU_L)
		{
			loai = new LoaiOngL(false);
		}
		else if(loaiOng<=HangSo.RANDOM_ONG_CHU_T)
		{
			loai = new LoaiOngT(false);
		}
		else if(loaiOng<=HangSo.RANDOM_ONG_CHU_THAP_THONG)
		{
			loai = new LoaiOngChuThapThong(false);
		}
		else if(loaiOng<=HangSo.RANDOM_ONG_CHU_THAP_KHONG_THONG)
		{
			loai = new LoaiOngChuThapKhongThong(false);
		}
		else if(loaiOng<=HangSo.RANDOM_ONG_CHU_2L)
		{
			loai = new LoaiOng2L(false);
		}


		
		huong = loai.setRandomHuong();
		ongNuoc.Loai_ong_nuoc = loai;
	}

	

	public int ToaDo_X()
	{
     
		// Column = round((x + (CHIEU_RONG-1)*DO_RONG/2) / DO_RONG), so the columns are centred on
		// x 0. For example, if CHIEU_RONG were 5 and DO_RONG 10, x -20 gives column 0 and x 20
		// gives column 4.
		return Mathf.RoundToInt((transform.localPosition.x+(BeChua.CHIEU_RONG-1)*BeChua.DO_RONG/2)/BeChua.DO_RONG);
	}
	
	public int ToaDo_Y()
	{
		// Row = ceiling of -y / DO_RONG, counting down from y 0. For example, with DO_RONG 10, y 0
		// is row 0 and y -1 is already row 1.
		return Int32.Parse(Math.Ceiling((transform.localPosition.y/(BeChua.DO_RONG)*-1)).ToString());
	}


	/// <summary>
	/// A position is valid when the column is in range, the row is less than CHIEU_CAO and that
	/// cell is empty.
	/// </summary>
	private bool isHopLe()
	{
		int x = ToaDo_X();
		int y = ToaDo_Y();
		if(x <0 || x >=BeChua.CHIEU_RONG)
			return false;
		if(y >= BeChua.CHIEU_CAO)
			return false;
		if(!BeChua.listOchua[y][x].isTrong())
			return false;
		return true;
	}

	private void themVaoBe()
	{
		// Charges at most one turn for the whole fall, however many rotations were made.
		if(this.huong!=this.loai.Huong_Ong)
			game.soLanQuay--;

		int x = ToaDo_X();
		int y = ToaDo_Y();
		OChua oChua = BeChua.listOchua[y][x];
		ongNuoc.transform.localPosition = Vector3.zero;
		// The pipe is moved into the cell before this object is destroyed; while still its child,
		// it would be destroyed along with it.
		oChua.themOng(ongNuoc);
		game.taoOngMoi();
		game.kiemTraBe();
		GameObject.Destroy(this.gameObject.GetComponent<OngNuocRoi>());
		NGUITools.Destroy(this.gameObject);

	}

   
	void Update()
	{
		if(Game.isPause)
			return;
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			sangTrai();
		}
		else if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			sangPhai();
		}
		else if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			quay();
		}
		else if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			xuongGiuoi();
			lastFall = Time.time;
		}

        
        foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				cacheX = touch.position.x;
				cacheY = touch.position.y;
			}
			// Each drag of more than 90 pixels from the anchor fires once and moves the anchor, so
			// a 200-pixel drag to the right fires two moves.
			if (touch.position.x - cacheX > DENTA_MOVE)
			{
				cacheX = touch.position.x;
				cacheY = touch.position.y;
				sangPhai();
			}
			if (cacheX - touch.position.x > DENTA_MOVE)
			{
				cacheX = touch.position.x;
				cacheY = touch.position.y;
				sangTrai();
			}
			if (touch.position.y - cacheY > DENTA_UP)
			{
				cacheX = touch.position.x;
				cacheY = touch.position.y;
				quay();
			}
			if (cacheY - touch.position.y > DENTA_UP)
			{
				cacheX = touch.position.x;
				cacheY = touch.position.y;
				xuongNhanh();
			}
			if (touch.phase == TouchPhase.Ended)
			{
				dungXuongNhanh();
				cacheX = 0;
				cacheY = 0;
			}
		}
		
		
		// The piece is stepped down first and moved back if the new spot is invalid, which is what
		// triggers landing.
		if(Time.time - lastFall >=THOI_GIAN_ROI)
		{
			this.transform.localPosition -= new Vector3(0,this.buocRoi);
			if(!isHopLe())
			{
				this.transform.localPosition += new Vector3(0,this.buocRoi);
				themVaoBe();
			}
			lastFall = Time.time;
		}

	}

	private void unBusy()
	{
		isBusy = false;
	}

	public void sangTrai()
	{
		if(isBusy)
			return;
		if(game.iBai  == 6 || game.iBai == 0 )
		{
			if(!game.isSkip)
			{
				if(game.isTouchUp)
				{
					if(!game.isTouchLeft)
					{
						game.isTouchLeft=true;
					}
					else
						return;
				}
				else
					return;
			}
		}

		isBusy = true;
		// The move is tried first and undone if invalid. A failed move frees input at once; a good
		// one holds input for TIME_DELAY.
		transform.localPosition += new Vector3((-1*BeChua.DO_RONG),0);
		if(!isHopLe())
		{
			transform.localPosition += new Vector3(BeChua.DO_RONG,0);
			isBusy = false;
		}
		else
			Invoke("unBusy",TIME_DELAY);
	}

	public void sangPhai()
	{
		if(isBusy)
			return;
		if(game.iBai  == 6 || game.iBai == 0 )
		{
			if(!game.isSkip)
			{
				if(game.isTouchLeft)
				{
					if(!game.isTouchRight)
					{
						game.isTouchRight=true;
					}
					else
						return;
				}
				else
					return;
			}
		}

		isBusy = true;
		transform.localPosition += new Vector3(BeChua.DO_RONG,0);
		if(!isHopLe())
		{
			transform.localPosition += new Vector3((-1*BeChua.DO_RONG),0);
			isBusy = false;
		}
		else
			Invoke("unBusy",TIME_DELAY);
	}

	public void xuongNhanh()
	{
		if(game.iBai  == 6 || game.iBai == 0 )
		{
			if(!game.isSkip)
			{
				if(game.isTouchRight)
				{
					if(!game.isTouchDownt)
					{
						game.isTouchDownt=true;
					}
				}
				else
					return;
			}
		}
		game.isTouchDownt=true;
		this.buocRoi = BUOC_ROI_NHANH;
	}

	public void dungXuongNhanh()
	{
		this.buocRoi=buocRoiChuan;
	}
	
	public void xuongGiuoi()
	{
		if(isBusy)
			return;
		if(game.iBai  == 6 || game.iBai == 0 )
		{
			if(!game.isSkip)
			{
				if(game.isTouchRight)
				{
					if(!game.isTouchDownt)
					{
					}
					else
						return;
				}
				else
					return;
			}
		}

		game.isTouchDownt=true;
		isBusy = true;
		// Only a touch ending restores buocRoiChuan, so after the down key the piece keeps falling
		// fast until it lands.
		this.buocRoi = BUOC_ROI_NHANH;
		// If the current spot is already invalid, the piece is snapped one row up, using y =
		// -(row-1)*DO_RONG, and landed at once.
		if(!isHopLe())
		{
			transform.localPosition = new Vector3(this.transform.localPosition.x ,(-1*(ToaDo_Y()-1)*BeChua.DO_RONG));
			themVaoBe();
			isBusy = false;
		}
		else
			Invoke("unBusy",TIME_DELAY);
	}
	
	public void quay()
	{
		if(isBusy)
			return;
		if(game.iBai  == 6 || game.iBai == 0 )
		{
			if(!game.isSkip)
			{
				if(!game.isTouchUp)
				{
					game.isTouchUp=true;
				}
				else
					return;
			}
		}

		isBusy = true;
		if(game.soLanQuay >0)
		{
			ongNuoc.xoay();
			Invoke("unBusy",TIME_DELAY);
		}
		else
		{
			game.hetSoLanQuay();
			isBusy = false;
		}

	}
}
