// Stand-in for the game's Sound Cannon hazard: each Update charges it, and a full charge fires a shot.
public class SoundCannon : UnityEngine.MonoBehaviour
{
    public int Charge;
    public int Shots;

    void Update()
    {
        Charge++;
        if (Charge == 3)
        {
            Charge = 0;
            Shots++;
        }
    }
}
