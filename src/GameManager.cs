/*
 * Holds game progress counters and flags in one lazily created shared instance. The instance is
 * held in a static field, so its values persist across scene loads for the whole run.
 */
using UnityEngine;
public class GameManager
{
public Vector3 old_position;
public int button_count;
public int wall1, wall2;
public int wash_count;
public int wheatCount;
public bool p1, p2, p3, p4, p5, p6;
public bool enter_loop;
public int wheatCount1, wheatCount2 , wheatCount3 , laserCount , cocunutsCount ;
public int spoilCount;
 public int countForNextScene , nextScene , wall11 , wall22;
    public bool m1Used = true, m2Used = true;

    private static GameManager instance;
    /// <summary>
    /// Private so Instance is the only way to get one.
    /// </summary>
    private GameManager() { }
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
