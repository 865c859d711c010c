/*
 * Holds the player's choices and shared drag state in one object reached through Instance. It is a
 * plain class stored in a static field, not a scene component, so its values persist across scene
 * loads.
 */
using UnityEngine;

public class GameManager
{
    private static GameManager instance = null;
    /// <summary>
    /// Drag writes this on mouse down and reads it on mouse up.
    /// </summary>
    public Vector3 old_position;
    public int place_selected = 1;
    public int bags_selected = 0;
    public int suit_selected = 18;
    public int jel_slected = 0;
    public int hair_selected = 0;
    public bool flag_lips;
    public Sprite jel_sprite;
    public Sprite bad_sprite;
    public Sprite hair_sprite;
    public int texture_selected = 0;
    public int pants_color_selected = 1;
    public int sharwani_color_selected = 1;
    public int bridal = 1;
    public int reward = 1;
    public int view_shoes = 0;
    public int view_earings = 0;
    public int view_dress = 0;
    /// <summary>
    /// Eight slots, each null until assigned.
    /// </summary>
    public Sprite[] carriage_sprites = new Sprite[8];

    public int horse = 0;
    public int bhagi = 0;

    private GameManager()
    {
    }
    
    public static GameManager Instance
    {
        get
        {
            // Created on first access and reused after that.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
