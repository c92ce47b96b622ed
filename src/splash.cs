/// <summary>
/// Shows a title card for two seconds and then loads the "menu" scene. Update adds each frame's
/// deltaTime to timer and switches scenes once the total reaches 2. OnGUI draws a full-width box a
/// quarter of the screen high, centred vertically, with a label that slides to the right across it.
/// </summary>
[System.Serializable]
public class splash : UnityEngine.MonoBehaviour
{
    public float timer;
    public UnityEngine.GUISkin skin;
    public float textPosX;
    public string text;
    
    public splash()
    {
        this.text = "";
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        this.timer = this.timer + UnityEngine.Time.deltaTime;
        if (!(this.timer < 2))
        {
            UnityEngine.Application.LoadLevel("menu");
        }
    }
    
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = this.skin;
        this.text = "LOGITASH";
        this.skin.label.fontSize = (UnityEngine.Screen.width / 15);
        this.skin.label.alignment = UnityEngine.TextAnchor.MiddleLeft;
        UnityEngine.GUI.Box(new UnityEngine.Rect(-4, (UnityEngine.Screen.height / 2) 
                            - (UnityEngine.Screen.height / 8), (UnityEngine.Screen.width + 8), (UnityEngine.Screen.height / 4)), "");
        UnityEngine.GUI.Label(new UnityEngine.Rect(this.textPosX, (UnityEngine.Screen.height / 2) 
                            - (UnityEngine.Screen.height / 6), (UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 3)), this.text);
        // The label moves width/210 whole pixels on each OnGUI call, and OnGUI can run several
        // times a frame. For example, a 1050-pixel-wide screen gives 5 pixels per call.
        this.textPosX = this.textPosX + (UnityEngine.Screen.width / 210);
    }
    
    public virtual void Main()
    {
    }
}
