/*
 * Lays out up to fifteen word boxes in a five-column, three-row grid under this object.
 * generateBoxs clones the box prefab for each number, links it to the selection manager and places
 * it using calPositionX and calPositionY, based on its order within the page.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoxPage : MonoBehaviour {
	
	private const float gapX = 30.0f;
	private const float gapY = 10.0f;
	
	private const int maxCol = 5;
	private const int maxRow = 3;
	
	public WordBox 			BoxPrefab;
	public WordSelectionManager WSManager;
	
	float startPositionX{
		get{
			return -(2.0f*(BoxPrefab.BoxWidth+gapX));
		}
	}
	
	
	float startPositionY{
		get{
			return (BoxPrefab.BoxHeight+gapY);
		}
	}
	
	public int maxBox{
		get{
			return (maxCol*maxRow);
		}
	}
	
	public void generateBoxs(int startNumber,int endNumber,List<bool> activeList){
		int count = endNumber-startNumber+1;
		// A range wider than maxBox is cut short, so 1..20 becomes 1..15. activeList is read by
		// page-local id, so it needs at least as many entries as boxes made.
		if(count>maxBox){
			endNumber = startNumber+maxBox-1;
		}
		
		int id = 0;
		for(int i=startNumber;i<=endNumber;i++){
			GameObject go = (GameObject)Instantiate(BoxPrefab.gameObject);
			go.SetActive(true);
			go.transform.parent = transform;
			go.transform.localScale = new Vector3(1,1,1);
			go.transform.localPosition = new Vector3(calPositionX(id),calPositionY(id),0);
			
			WordBox box = go.GetComponent<WordBox>();
			box.WSManager = WSManager;
			box.setNumber(i);
			
			if(activeList[id]){
				box.setActive();
			}else{
				box.setUnactive();
			}
			id++;
		}
	}
	
	
	
	float calPositionX(int index){
		int x = index%maxCol;
		return startPositionX + x*(gapX+BoxPrefab.BoxWidth);
	}
	float calPositionY(int index){
		int y = index/maxCol;
		return startPositionY-y*(gapY+BoxPrefab.BoxHeight);
	}
	
	
	
	void OnGUI(){
	}
	
}
