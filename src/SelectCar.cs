/*
 * Runs the vehicle select screen. On start it animates the title and buttons into place with
 * iTween and resets the shared clickCount to 0. Each click is then cast as a ray into the scene,
 * and the name of the collider hit picks the action. Next and Prev change clickCount, and Next
 * stops at 5. Back loads the Menu scene and Store loads the Store scene.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {
	
	
	public GameObject Select_Title;
	public GameObject BackBtn;
	public GameObject NextBtn;
	public GameObject PrevBtn;
	public static GUITexture startBtnNs;
	public GameObject Store_Select;
	
	
	public GameObject Bikes;
	
	public static int clickCount=0;
	
	//car Select name store for target vehicle
	public string selectedCar;
	public Color selectedOverColor;                                                
	
	
	private  Vector3 _lvlcomtxtpos=new Vector3(0.05f,0.07f,1f);	
	private  Vector3 startBtnpos=new Vector3(0.78f,0.06f,1f);
	private  Vector3 _helpPos=new Vector3(0.8f,0.02f,1f);
	
	
	int increase=30;
	
	
	RaycastHit hit=new RaycastHit();
	Ray ray=new Ray();
	
	int totalBikes=5;
	
	float[] num=new float[4];
	
	
	
	void Start() {
		
		GoToSelectBus();
		clickCount=0;
		
	}
	
	
	
	
	
	void Update() {
		
		if(Input.GetMouseButtonDown(0))
		{
			
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray,out hit)){
				
				if(hit.transform.name=="NextBtn" &&   clickCount<5)
				{
					clickCount++;
				}

				if(hit.transform.name=="BackBtn")
			    {
					Application.LoadLevel("Menu");
				}
				
				
				
			
				
				
				  if(hit.transform.name=="StoreBtn")
			    {
					Application.LoadLevel("Store");
					
				}
				
				// Prev is ignored while the Bikes object sits exactly at x 0; clickCount itself is
				// not checked here.
				if(hit.transform.name=="PrevBtn" && Bikes.transform.position.x != 0f)
				{
					clickCount--;
				}
				
			}
			
		}
		
	}
	
	
	void GoToSelectBus()
	{
		
		// Next and Prev slide in after 2 seconds and the title at once; Back and Store scale up at
		// 1.2 and 1.5 seconds. All use spring easing in local space.
		iTween.MoveTo(NextBtn.gameObject, iTween.Hash("x",5.96f,"time",0.6, "islocal",true,"delay",2,"easetype", iTween.EaseType.spring));
		iTween.MoveTo(PrevBtn.gameObject, iTween.Hash("x",-6.05f,"time",0.6, "islocal",true,"delay",2,"easetype", iTween.EaseType.spring));
		iTween.MoveTo(Select_Title.gameObject, iTween.Hash("y",7.41f,"time",0.6, "islocal",true,"delay",0,"easetype", iTween.EaseType.spring));
		iTween.ScaleTo(BackBtn.gameObject, iTween.Hash("x",0.6f,"y",0.8f,"time",0.5, "islocal",true,"delay",1.2f,"easetype", iTween.EaseType.spring));
		iTween.ScaleTo(Store_Select.gameObject, iTween.Hash("x",0.6f,"y",0.8f,"time",0.5, "islocal",true,"delay",1.5f,"easetype", iTween.EaseType.spring));
		
	}    
	
}
