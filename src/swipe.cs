/*
 * Turns arrow-key presses and single-finger swipes into a gravity direction on the Board. Each
 * frame, Update calls Swipe, which acts only while Board.gameState is 2. A recognised input sets
 * gravitySide (1 up, 2 right, 3 down, 4 left), may play the swipe clip, and increments gameState.
 * Keys then call updateMoves, while touches decrement moves directly.
 */
using UnityEngine;

/// <summary>
/// swipe mechanic
/// </summary>

public class swipe : MonoBehaviour

    {
    Vector2 firstPressPos;
    Vector2 secondPressPos;
    Vector2 currentSwipe;
    Board b;

    bool sound = true;

    void Awake()
    {
        // Needs a scene object named Board; if none exists, Find returns null and this line
        // throws.
        b = GameObject.Find("Board").GetComponent<Board>();
    }

		void Update() {
		
		Swipe ();

	}

	public void Swipe()
	{

        // all swipe directions using keyboard or touch device
        if (Board.gameState == 2) {
			if (Input.GetKeyDown (KeyCode.UpArrow)) {
                // The clip plays only when swipeSoundONOFF is false, so true means muted.
                if (!b.swipeSoundONOFF) _playSound();
                b.gravitySide = 1;
                Board.gameState++;
				b.updateMoves ();
			}
			if (Input.GetKeyDown (KeyCode.DownArrow)) {
                b.gravitySide = 3;
                if (!b.swipeSoundONOFF) _playSound();
                Board.gameState++;
				b.updateMoves ();
			}
			if (Input.GetKeyDown (KeyCode.LeftArrow)) {
				
                b.gravitySide = 4;   
                if (!b.swipeSoundONOFF) _playSound();
                 Board.gameState++;
				b.updateMoves ();
			}
			if (Input.GetKeyDown (KeyCode.RightArrow)) {
                b.gravitySide = 2;
                if (!b.swipeSoundONOFF) _playSound();
                Board.gameState++;
				b.updateMoves ();
			}
			if (Input.touches.Length > 0) {
				Touch t = Input.GetTouch (0);
				if (t.phase == TouchPhase.Began) {
					// The start point is kept across frames until the same touch ends.
					firstPressPos = new Vector2 (t.position.x, t.position.y);

				}
				if (t.phase == TouchPhase.Ended) {
					secondPressPos = new Vector2 (t.position.x, t.position.y);
					currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

					// After normalising, |x| < 0.5 means within 30 degrees of vertical. A drag of
					// (100, 300) becomes about (0.32, 0.95) and counts as up. A zero-length tap
					// stays zero and matches no branch.
					currentSwipe.Normalize ();
					// Up swipes must start above y 300, and down swipes below y 2200; the
					// horizontal tests have no start limit.
					if (firstPressPos.y > 300 && currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
						
						b.gravitySide = 1;
                        if (!b.swipeSoundONOFF) _playSound();
                        Board.gameState++;
						b.moves--;
						
					}
					if (firstPressPos.y < 2200 && currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
                        b.gravitySide = 3;
                        if (!b.swipeSoundONOFF) _playSound();
                        Board.gameState++;
						b.moves--;
						
					
					} 

					if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
                        b.gravitySide = 4;
                        if (!b.swipeSoundONOFF) _playSound();
                        Board.gameState++;
						b.moves--;
						
					
					}
					if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
                        b.gravitySide = 2;
                        if (!b.swipeSoundONOFF) _playSound();
                        Board.gameState++;
						b.moves--;
						
					
					}


				}
			}
		}
    }

    private void _playSound() {
        AudioSource.PlayClipAtPoint(b.swipeSoundA, new Vector3(0, 0, 0));
    }
}
