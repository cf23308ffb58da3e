/*
 * Owns four seat slots, each carrying a UIBingo and a UIBingo2, and shows a win popup near the
 * winning player's area. Start makes sure each of BingoItem0 to BingoItem3 has Holder and Holder2
 * children, cloning BingoItem0's when one is missing. It adds the components only after the
 * holders exist, because their Start methods look the holders up by name. showBingo maps the seat
 * index for the local desk side, places the popup above or below the player and picks one of the
 * two styles at random.
 */
using UnityEngine;

public class UIBingoControl : MonoBehaviour {

    private Vector3 _playerPos;
    private int _posY ;

    private UIBingo[] items = new UIBingo[4];
    private UIBingo2[] items2 = new UIBingo2[4];

	// Use this for initialization
	void Start ()
	{
	    GameObject item;
        var template = transform.Find("BingoItem0/Holder").gameObject;
        // The template is hidden before cloning so its clones start inactive; BingoItem0 then
        // finds it through Find, which also returns inactive children, and uses it as its own
        // Holder.
        template.SetActive(false);
	    GameObject holder = null; 
        for (var i = 0; i < 4; i ++)
	    {
            item = transform.Find("BingoItem" + i).gameObject;
            if (item.transform.Find("Holder") != null)
            {
                holder = item.transform.Find("Holder").gameObject;

            }
            else
            {
                holder = GameObject.Instantiate(template) as GameObject;
                holder.name = "Holder";
                holder.transform.parent = item.transform;
                // Cloned holders are shown at 0.6 of full size, centred on their slot.
                holder.transform.localScale = Vector3.one * 0.6f;
                holder.transform.localPosition = Vector3.zero;
            }

	        items[i] = item.AddComponent<UIBingo>();
	    }

        // Same setup for the Holder2 style; both components end up on the same BingoItem object.
        template = transform.Find("BingoItem0/Holder2").gameObject;
        template.SetActive(false);
        for (var i = 0; i < 4; i++)
        {
            item = transform.Find("BingoItem" + i).gameObject;
            if (item.transform.Find("Holder2") != null)
            {
                holder = item.transform.Find("Holder2").gameObject;
            }
            else
            {
                holder = GameObject.Instantiate(template) as GameObject;
                holder.name = "Holder2";
                holder.transform.parent = item.transform;
                holder.transform.localScale = Vector3.one * 0.6f;
                holder.transform.localPosition = Vector3.zero;
            }
            items2[i] = item.AddComponent<UIBingo2>();
        }
	}

    public void showBingo(long coin, int index)
    {
        // When DeskIndex is above 1 the view is rotated by two seats (0→2, 1→3, 2→0, 3→1); both
        // popup styles of that seat must be idle, or the win is not shown.
        int seat = gameInfo.getInstance().UserGameInfo.DeskIndex > 1 ? (index + 2) % 4 : index;
        if (items[seat].isCanShow && items2[seat].isCanShow)
        {
            // The player's area is read with the unmapped index, before the switch below rewrites
            // it.
            _playerPos = gameInfo.getInstance().GameScene.areas[index].area.transform.localPosition;
            if (gameInfo.getInstance().UserGameInfo.DeskIndex > 1)
            {
                // Same mapping as (index + 2) % 4, so after this index equals seat.
                switch(index)
                {
                    case 0:
                        index = 2;
                        break;
                    case 2:
                        index = 0;
                        break;
                    case 1:
                        index = 3;
                        break;
                    case 3:
                        index = 1;
                        break;
                }
            }
            // Seats 2 and 3 place the popup 190 units below the player and seats 0 and 1 place it
            // 190 above; e.g. player y = -300 at seat 0 gives y = -110.
            if (index > 1)
            {
                _posY = (int)_playerPos.y - 190;
            }
            else
            {
                _posY = (int)_playerPos.y + 190;
            }
            // Moving the UIBingo's transform also moves the UIBingo2, since both sit on the same
            // BingoItem object.
            items[index].transform.localPosition = new Vector3(_playerPos.x, _posY, _playerPos.z);
            // About an even chance between the two styles; the style not used is forced hidden
            // through isCanShow = false.
            if (Random.Range(0, 1.0f) >= 0.5f)
            {
                items[index].isCanShow = false;
                items2[index].showBingo(coin);
            }
            else
            {
                items[index].showBingo(coin);
                items2[index].isCanShow = false;
            }
        }
    }
}
