/*
 * Places and removes board markers under the root container: choice tiles for the portal and,
 * optionally, the camp, plus a portal area. hasMyTiles stops showTiles from adding a second set
 * until hidingTiles clears it. hidingTiles finds the tiles by the names showTiles gave them, built
 * with the same getNewId arguments.
 */
using UnityEngine;
using System.Collections.Generic;

class FieldElements : MonoBehaviour{
    private GameObject rootContainer;
	private GameObject tilesOfTheChoice;
	private GameObject portalArea;
	private bool hasMyTiles;

	public FieldElements(Dictionary<string, GameObject> prefabs){
        rootContainer = prefabs.ContainsKey("root") ? prefabs["root"] : null;
		tilesOfTheChoice = prefabs.ContainsKey("tilesOfTheChoice") ? prefabs["tilesOfTheChoice"] : null;
		portalArea = prefabs.ContainsKey("portalArea") ? prefabs["portalArea"] : null;
		hasMyTiles = false;
	}

	public void showTiles(bool needRenderTilesInCamp){
		if(hasMyTiles){
			return;
		}
		hasMyTiles = true;
		Vector3 tilePosition = new Vector3(6.65f, 0.02f, 1.9f);
		// The tile is instantiated in world space first; SetParent keeps that world position by
		// default, so the tile stays at x 6.65, z 1.9.
		GameObject tile = Instantiate(tilesOfTheChoice, tilePosition, Quaternion.identity);
        tile.transform.SetParent(rootContainer.transform);
        tile.name = Kernel.ID.getNewId("portal", tilesOfTheChoice.name);

        if (!needRenderTilesInCamp) {
            return;
        }

        Vector3 tilePosition2 = new Vector3(6.65f, 0.02f, 4.7f);
        GameObject tile2 = Instantiate(tilesOfTheChoice, tilePosition2, Quaternion.identity);
        tile2.transform.SetParent(rootContainer.transform);
        tile2.name = Kernel.ID.getNewId("camp", tilesOfTheChoice.name);
    }

	public void hidingTiles(){
        Destroy(GameObject.Find(Kernel.ID.getNewId("portal", tilesOfTheChoice.name)));
        Destroy(GameObject.Find(Kernel.ID.getNewId("camp", tilesOfTheChoice.name)));
        hasMyTiles = false;
    }

	public void showPortalArea(){
		Vector3 position = new Vector3(7.9f, 0.02f, 0f);
		GameObject tile = Instantiate(portalArea, position, Quaternion.identity);
		// Each call adds another child named portalArea, and hidingPortalArea removes only the
		// first one Find returns.
		tile.name = "portalArea";
        tile.transform.SetParent(rootContainer.transform);
	}

	public void hidingPortalArea(){
		Transform childPortalArea = rootContainer.transform.Find("portalArea");
		if(childPortalArea != null){
			Destroy(childPortalArea.gameObject);
		}
    }
}
