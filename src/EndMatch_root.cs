/*
 * On Awake, hides both result forms and then shows the win or lose form that matches
 * ClientMetadata.matchEndWindow; any other value leaves both hidden.
 */
using UnityEngine;

public class EndMatch_root : MonoBehaviour{
    public GameObject winForm;
    public GameObject loseForm;

    void Awake(){
        winForm.SetActive(false);
        loseForm.SetActive(false);

        MatchEndType resultMatch = ClientMetadata.matchEndWindow;

        if(resultMatch == MatchEndType.victory){
        	winForm.SetActive(true);
        }
        if(resultMatch == MatchEndType.defeat){
        	loseForm.SetActive(true);
        }
    }
}
