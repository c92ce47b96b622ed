/// <summary>
/// Runs a five-stage touch tutorial for moving a player sprite and kicking a ball, then loads the
/// "main" scene. For the first two seconds Update keeps the tutorial paused, and OnGUI plays a clip
/// once and slides a TUTORIAL banner. After that, OnGUI draws a hint box over the touch zone for
/// the current step, plus a Next button that increments step. Update reads step every frame: steps
/// 0 and 1 walk the player up or down, steps 2 to 4 pin the player, reset the ball once and allow
/// one kick in a set direction, and any later step leaves the scene. After the step logic, Update
/// limits the ball's speed and the player's height.
/// </summary>
[System.Serializable]
public class tutorialAI : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Horizontal speed unit for the ball. Update raises any nonzero horizontal speed to at least
    /// this magnitude and caps it at twice this. Each kick sets exactly twice this, which is 8 with
    /// the default of 4.
    /// </summary>
    public float footballSpeedX;
    /// <summary>
    /// Vertical speed unit for the ball. Kicks use plus or minus twice this (3 with the default of
    /// 1.5) or zero, and Update caps the vertical speed at that same magnitude.
    /// </summary>
    public float footballSpeedY;
    /// <summary>
    /// Set once the ball has been placed for step 2, so the reset runs only on that step's first
    /// active frame. flag2 and flag3 do the same for steps 3 and 4.
    /// </summary>
    public bool flag1;
    public bool flag2;
    public bool flag3;
    /// <summary>
    /// Vertical speed given to the player while a walk touch is held in steps 0 and 1.
    /// </summary>
    public float playerSpeed;
    /// <summary>
    /// Left edge, in pixels, of the sliding banner label. It grows on every paused OnGUI call and
    /// is reset only in Start.
    /// </summary>
    public float textPosX;
    public string text;
    /// <summary>
    /// True until timer reaches 2 seconds. While it is true, Update skips all gameplay and OnGUI
    /// shows the banner instead of the hints.
    /// </summary>
    public bool isPaused;
    /// <summary>
    /// Latched true once timer reaches 2 and never cleared, so the pause happens only once per
    /// scene load.
    /// </summary>
    public bool waitFlag;
    public bool hasLaunched;
    public string winner;
    public bool isEnded;
    public bool isDone;
    /// <summary>
    /// Lets the pause clip start only on the first paused OnGUI call.
    /// </summary>
    public bool hasPlayed;
    public bool hasLastPlayed;
    public UnityEngine.Transform football;
    public UnityEngine.Transform ronaldo;
    /// <summary>
    /// Current tutorial stage, 0 to 4 for the lessons. OnGUI's Next button increments it, and
    /// Update loads "main" for any value above 4.
    /// </summary>
    public int step;
    /// <summary>
    /// Number of kicks made in step 2. The kick test requires 0, so only one kick is taken there;
    /// count2 and count3 do the same for steps 3 and 4.
    /// </summary>
    public int count1;
    public int count2;
    public int count3;
    public float timer;
    public UnityEngine.Animator anim;
    public UnityEngine.AudioClip kick;
    public UnityEngine.AudioClip goal;
    public UnityEngine.AudioClip half;
    public bool isMute;
    public UnityEngine.GUISkin skin;
    public UnityEngine.Texture next;
    
    public tutorialAI()
    {
        this.footballSpeedX = 4;
        this.footballSpeedY = 1.5f;
        this.playerSpeed = 4;
        this.text = "";
        this.winner = "";
    }
    
    public virtual void Start()
    {
        // Sets normal time flow. timer advances by Time.deltaTime, which is scaled by timeScale,
        // so a scale of zero would hold the pause forever.
        UnityEngine.Time.timeScale = 1;
        this.textPosX = 0;
        // ronaldo must carry an Animator, because Update sets walk and kick flags on anim without
        // a null check.
        this.anim = ((UnityEngine.Animator)(this.ronaldo.GetComponent(typeof(UnityEngine.Animator))));
    }
    
    public virtual void Update()
    {
        // timer is never reset, so once it passes 2 seconds the pause stays over for the rest of
        // the scene.
        this.timer = this.timer + UnityEngine.Time.deltaTime;
        if (!(this.timer < 2))
        {
            this.waitFlag = true;
        }
        if (!this.waitFlag)
        {
            this.isPaused = true;
        }
        else
        {
            this.isPaused = false;
        }
        // Gameplay runs only after the pause. The Escape check at the end of Update runs even
        // while paused.
        if (!this.isPaused)
        {
            if ((this.step == 0))
            {
                // Touch positions start at the bottom-left. For step 0, the first touch must lie
                // in the left half and above the middle. This matches the top-left hint box in
                // OnGUI, whose GUI coordinates start at the top.
                if ((UnityEngine.Input.touchCount > 0))
                {
                    // Velocity is set only on frames where the finger is held still. A moving
                    // finger keeps whatever vertical velocity was set earlier, until the no-touch
                    // check below zeroes it.
                    if ((UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Stationary))
                    {
                        if (!(UnityEngine.Input.GetTouch(0).position.x >= (UnityEngine.Screen.width / 2)))
                        {
                            if (!(UnityEngine.Input.GetTouch(0).position.y <= (UnityEngine.Screen.height / 2)))
                            {
                                float y;
                                // Rigidbody2D.velocity and Transform.position return struct
                                // copies, so each edit reads the value, changes one component and
                                // writes it back. Every position and velocity change in this
                                // method follows this pattern.
                                UnityEngine.Vector2 velocity = this.ronaldo.rigidbody2D.velocity;
                                y = this.playerSpeed;
                                velocity.y = y;
                                this.ronaldo.rigidbody2D.velocity = velocity;
                                this.anim.SetBool("isWalkingUp", true);
                            }
                        }
                    }
                }
            }
            else
            {
                if ((this.step == 1))
                {
                    if ((UnityEngine.Input.touchCount > 0))
                    {
                        if ((UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Stationary))
                        {
                            if (!(UnityEngine.Input.GetTouch(0).position.x >= (UnityEngine.Screen.width / 2)))
                            {
                                // Step 1 mirrors step 0 for the lower-left quarter, where y is
                                // below half the height, and moves the player down.
                                if (!(UnityEngine.Input.GetTouch(0).position.y >= (UnityEngine.Screen.height / 2)))
                                {
                                    float y;
                                    UnityEngine.Vector2 velocity = this.ronaldo.rigidbody2D.velocity;
                                    y = - this.playerSpeed;
                                    velocity.y = y;
                                    this.ronaldo.rigidbody2D.velocity = velocity;
                                    this.anim.SetBool("isWalkingDown", true);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if ((this.step == 2))
                    {
                        // In steps 2 to 4 the player is pinned to y 0 every frame, so any walk
                        // velocity has no lasting effect there.
                        int playerY;
                        UnityEngine.Vector3 playerPosition = this.ronaldo.transform.position;
                        playerY = 0;
                        playerPosition.y = playerY;
                        this.ronaldo.transform.position = playerPosition;
                        // On the first active frame of step 2, the ball is moved to x -4.6, y 0.
                        // This reset leaves the ball's velocity and spin as they are.
                        if (!this.flag1)
                        {
                            float ballX;
                            UnityEngine.Vector3 ballPositionX = this.football.transform.position;
                            ballX = -4.6f;
                            ballPositionX.x = ballX;
                            this.football.transform.position = ballPositionX;
                            int ballY;
                            UnityEngine.Vector3 ballPositionY = this.football.transform.position;
                            ballY = 0;
                            ballPositionY.y = ballY;
                            this.football.transform.position = ballPositionY;
                            this.flag1 = true;
                        }
                        if ((UnityEngine.Input.touchCount > 0))
                        {
                            // Kicks fire on the frame a touch is lifted (phase Ended), not while
                            // it is held.
                            if ((UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended))
                            {
                                // The lift must be in the right half, and step 2 must have no kick
                                // yet. Incrementing count1 afterwards limits this step to a single
                                // kick.
                                if (!(UnityEngine.Input.GetTouch(0).position.x <= (UnityEngine.Screen.width / 2))
                                            && (this.count1 == 0))
                                {
                                    if ((UnityEngine.Input.GetTouch(0).position.y >= (UnityEngine.Screen.height / 3)))
                                    {
                                        // Together, the two height tests require the top third in
                                        // touch coordinates. For example, on a 480-pixel-high
                                        // screen y must be at least 320 (480/3*2), which matches
                                        // the top-right hint box in OnGUI.
                                        if ((UnityEngine.Input.GetTouch(0).position.y >= (((UnityEngine.Screen.height / 3) 
                                                            * 2))))
                                        {
                                            this.anim.SetBool("isKicking", true);
                                            float kickX;
                                            UnityEngine.Vector2 kickVelocityX = this.football.rigidbody2D.velocity;
                                            // With the defaults the kick velocity is (8, 3). Both
                                            // parts equal the caps below, so those clamps leave
                                            // the kick unchanged.
                                            kickX = this.footballSpeedX * 2;
                                            kickVelocityX.x = kickX;
                                            this.football.rigidbody2D.velocity = kickVelocityX;
                                            float kickY;
                                            UnityEngine.Vector2 kickVelocityY = this.football.rigidbody2D.velocity;
                                            kickY = this.footballSpeedY * 2 * 1;
                                            kickVelocityY.y = kickY;
                                            this.football.rigidbody2D.velocity = kickVelocityY;
                                            // The same torque of 25 is added for all three kick
                                            // directions.
                                            this.football.rigidbody2D.AddTorque(25);
                                            this.count1 = this.count1 + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if ((this.step == 3))
                        {
                            int playerY;
                            UnityEngine.Vector3 playerPosition = this.ronaldo.transform.position;
                            playerY = 0;
                            playerPosition.y = playerY;
                            this.ronaldo.transform.position = playerPosition;
                            // Step 3's one-time reset also zeroes linear and angular velocity. A
                            // ball still moving after step 2 therefore starts from rest at x -4.6,
                            // y 0.
                            if (!this.flag2)
                            {
                                float ballX;
                                UnityEngine.Vector3 ballPositionX = this.football.transform.position;
                                ballX = -4.6f;
                                ballPositionX.x = ballX;
                                this.football.transform.position = ballPositionX;
                                int ballY;
                                UnityEngine.Vector3 ballPositionY = this.football.transform.position;
                                ballY = 0;
                                ballPositionY.y = ballY;
                                this.football.transform.position = ballPositionY;
                                int ballSpeedX;
                                UnityEngine.Vector2 ballVelocityX = this.football.rigidbody2D.velocity;
                                ballSpeedX = 0;
                                ballVelocityX.x = ballSpeedX;
                                this.football.rigidbody2D.velocity = ballVelocityX;
                                int ballSpeedY;
                                UnityEngine.Vector2 ballVelocityY = this.football.rigidbody2D.velocity;
                                ballSpeedY = 0;
                                ballVelocityY.y = ballSpeedY;
                                this.football.rigidbody2D.velocity = ballVelocityY;
                                this.football.rigidbody2D.angularVelocity = 0;
                                this.flag2 = true;
                            }
                            if ((UnityEngine.Input.touchCount > 0))
                            {
                                if ((UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended))
                                {
                                    if (!(UnityEngine.Input.GetTouch(0).position.x <= (UnityEngine.Screen.width / 2))
                                                && (this.count2 == 0))
                                    {
                                        // Middle third: y must be at least height/3 but below
                                        // 2*height/3, for example 160 to under 320 on a
                                        // 480-pixel-high screen. The kick here is (8, 0).
                                        if ((UnityEngine.Input.GetTouch(0).position.y >= (UnityEngine.Screen.height / 3)))
                                        {
                                            if (!(UnityEngine.Input.GetTouch(0).position.y >= (((UnityEngine.Screen.height / 3) 
                                                                * 2))))
                                            {
                                                this.anim.SetBool("isKicking", true);
                                                float kickX;
                                                UnityEngine.Vector2 kickVelocityX = this.football.rigidbody2D.velocity;
                                                kickX = this.footballSpeedX * 2;
                                                kickVelocityX.x = kickX;
                                                this.football.rigidbody2D.velocity = kickVelocityX;
                                                float kickY;
                                                UnityEngine.Vector2 kickVelocityY = this.football.rigidbody2D.velocity;
                                                kickY = this.footballSpeedY * 2 * 0;
                                                kickVelocityY.y = kickY;
                                                this.football.rigidbody2D.velocity = kickVelocityY;
                                                this.football.rigidbody2D.AddTorque(25);
                                                this.count2 = this.count2 + 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if ((this.step == 4))
                            {
                                int playerY;
                                UnityEngine.Vector3 playerPosition = this.ronaldo.transform.position;
                                playerY = 0;
                                playerPosition.y = playerY;
                                this.ronaldo.transform.position = playerPosition;
                                // Step 4 repeats step 3's one-time reset of position, velocity and
                                // spin.
                                if (!this.flag3)
                                {
                                    float ballX;
                                    UnityEngine.Vector3 ballPositionX = this.football.transform.position;
                                    ballX = -4.6f;
                                    ballPositionX.x = ballX;
                                    this.football.transform.position = ballPositionX;
                                    int ballY;
                                    UnityEngine.Vector3 ballPositionY = this.football.transform.position;
                                    ballY = 0;
                                    ballPositionY.y = ballY;
                                    this.football.transform.position = ballPositionY;
                                    int ballSpeedX;
                                    UnityEngine.Vector2 ballVelocityX = this.football.rigidbody2D.velocity;
                                    ballSpeedX = 0;
                                    ballVelocityX.x = ballSpeedX;
                                    this.football.rigidbody2D.velocity = ballVelocityX;
                                    int ballSpeedY;
                                    UnityEngine.Vector2 ballVelocityY = this.football.rigidbody2D.velocity;
                                    ballSpeedY = 0;
                                    ballVelocityY.y = ballSpeedY;
                                    this.football.rigidbody2D.velocity = ballVelocityY;
                                    this.football.rigidbody2D.angularVelocity = 0;
                                    this.flag3 = true;
                                }
                                if ((UnityEngine.Input.touchCount > 0))
                                {
                                    if ((UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended))
                                    {
                                        // The kick zone starts width/15 past the middle, which is
                                        // beyond the Next button's right edge at width/20 past the
                                        // middle. On an 800-pixel-wide screen the button covers
                                        // 360 to 440, and kicks need x above 453 (400 + 53).
                                        if (!(UnityEngine.Input.GetTouch(0).position.x <= ((UnityEngine.Screen.width / 2) 
                                                            + (UnityEngine.Screen.width / 15)))
                                                    && (this.count3 == 0))
                                        {
                                            // Bottom third: y must be below height/3. The kick
                                            // velocity is (8, -3).
                                            if (!(UnityEngine.Input.GetTouch(0).position.y >= (UnityEngine.Screen.height / 3)))
                                            {
                                                this.anim.SetBool("isKicking", true);
                                                float kickX;
                                                UnityEngine.Vector2 kickVelocityX = this.football.rigidbody2D.velocity;
                                                kickX = this.footballSpeedX * 2;
                                                kickVelocityX.x = kickX;
                                                this.football.rigidbody2D.velocity = kickVelocityX;
                                                float kickY;
                                                UnityEngine.Vector2 kickVelocityY = this.football.rigidbody2D.velocity;
                                                kickY = this.footballSpeedY * 2 * -1;
                                                kickVelocityY.y = kickY;
                                                this.football.rigidbody2D.velocity = kickVelocityY;
                                                this.football.rigidbody2D.AddTorque(25);
                                                this.count3 = this.count3 + 1;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Any step past 4, reached by pressing Next during step 4, leaves
                                // the tutorial for the "main" scene.
                                UnityEngine.Application.LoadLevel("main");
                            }
                        }
                    }
                }
            }
            // These two blocks set a minimum horizontal speed. A leftward speed slower than
            // footballSpeedX becomes -footballSpeedX, and a slow rightward one becomes
            // +footballSpeedX; for example, -1.5 becomes -4 and 2 becomes 4. A speed of exactly 0
            // is left unchanged.
            if (!(this.football.rigidbody2D.velocity.x <= - this.footballSpeedX))
            {
                if (!(this.football.rigidbody2D.velocity.x >= 0))
                {
                    float x;
                    UnityEngine.Vector2 velocity = this.football.rigidbody2D.velocity;
                    x = - this.footballSpeedX;
                    velocity.x = x;
                    this.football.rigidbody2D.velocity = velocity;
                }
            }
            if (!(this.football.rigidbody2D.velocity.x <= 0))
            {
                if (!(this.football.rigidbody2D.velocity.x >= this.footballSpeedX))
                {
                    float x;
                    UnityEngine.Vector2 velocity = this.football.rigidbody2D.velocity;
                    x = this.footballSpeedX;
                    velocity.x = x;
                    this.football.rigidbody2D.velocity = velocity;
                }
            }
            // The cap keeps the direction: a leftward speed beyond twice footballSpeedX (for
            // example -10) becomes -8.
            if (!(UnityEngine.Mathf.Abs(this.football.rigidbody2D.velocity.x) <= (this.footballSpeedX 
                            * 2)))
            {
                float x;
                UnityEngine.Vector2 velocity = this.football.rigidbody2D.velocity;
                x = UnityEngine.Mathf.Sign(velocity.x) * this.footballSpeedX * 2;
                velocity.x = x;
                this.football.rigidbody2D.velocity = velocity;
            }
            // The vertical cap likewise writes ±2*footballSpeedY: a downward speed below -3 becomes
            // -3, and the down kick of exactly -3 is left unchanged.
            if (!(UnityEngine.Mathf.Abs(this.football.rigidbody2D.velocity.y) <= (this.footballSpeedY 
                            * 2)))
            {
                float y;
                UnityEngine.Vector2 velocity = this.football.rigidbody2D.velocity;
                y = UnityEngine.Mathf.Sign(velocity.y) * this.footballSpeedY * 2;
                velocity.y = y;
                this.football.rigidbody2D.velocity = velocity;
            }
            // With no finger on the screen, the player stops vertically and all three animation
            // flags are cleared. This is the only place they are reset, so isKicking stays set
            // from the kick until the first frame with no touches.
            if ((UnityEngine.Input.touchCount == 0))
            {
                int y;
                UnityEngine.Vector2 velocity = this.ronaldo.rigidbody2D.velocity;
                y = 0;
                velocity.y = y;
                this.ronaldo.rigidbody2D.velocity = velocity;
                this.anim.SetBool("isWalkingUp", false);
                this.anim.SetBool("isWalkingDown", false);
                this.anim.SetBool("isKicking", false);
            }
            // The player's height is held within -3.3 to 3.3 world units after movement, so
            // walking cannot push it further.
            if (!(this.ronaldo.transform.position.y < 3.3f))
            {
                float y;
                UnityEngine.Vector3 position = this.ronaldo.transform.position;
                y = 3.3f;
                position.y = y;
                this.ronaldo.transform.position = position;
            }
            if (!(this.ronaldo.transform.position.y > -3.3f))
            {
                float y;
                UnityEngine.Vector3 position = this.ronaldo.transform.position;
                y = -3.3f;
                position.y = y;
                this.ronaldo.transform.position = position;
            }
        }
        // Escape is checked even while paused and returns to "menu" at any time. On Android, the
        // back button is reported as this key.
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel("menu");
        }
    }
    
    public virtual void OnGUI()
    {
        // OnGUI runs once per GUI event, possibly several times per frame. The banner offset and
        // the Next button therefore follow those events, not Update.
        UnityEngine.GUI.skin = this.skin;
        // Font sizes are integer fractions of the screen width, for example 1080/27 = 40. The size
        // is written into the skin's label style.
        this.skin.label.fontSize = (UnityEngine.Screen.width / 27);
        if (this.isPaused)
        {
            if (!this.hasPlayed)
            {
                // The clip plays through the AudioSource component on this GameObject, which must
                // exist.
                this.audio.clip = this.half;
                this.audio.Play();
                this.hasPlayed = true;
            }
            this.text = "TUTORIAL";
            // The paused banner raises the label size to width/15. It draws the same centred box
            // and sliding label as the splash script, moving right by width/210 pixels per call.
            this.skin.label.fontSize = (UnityEngine.Screen.width / 15);
            this.skin.label.alignment = UnityEngine.TextAnchor.MiddleLeft;
            UnityEngine.GUI.Box(new UnityEngine.Rect(-4, (UnityEngine.Screen.height / 2) 
                                - (UnityEngine.Screen.height / 8), (UnityEngine.Screen.width + 8), (UnityEngine.Screen.height / 4)), "");
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.textPosX, (UnityEngine.Screen.height / 2) 
                                - (UnityEngine.Screen.height / 6), (UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 3)), this.text);
            this.textPosX = this.textPosX + (UnityEngine.Screen.width / 210);
        }
        else
        {
            // The Next button is a square width/10 on a side, centred horizontally and touching
            // the bottom edge; 800x480 gives x 360, y 400 and size 80. GUI.Button returns true
            // once per click, and each click advances step.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width / 2) 
                                    - (UnityEngine.Screen.width / 20), (UnityEngine.Screen.height 
                                    - (UnityEngine.Screen.width / 10)), (UnityEngine.Screen.width / 10), (UnityEngine.Screen.width / 10)), this.next))
            {
                this.step = this.step + 1;
            }
            // Each hint box covers the touch zone that Update tests for that step, converted to
            // GUI coordinates whose y starts at the top.
            if ((this.step == 0))
            {
                this.skin.box.fontSize = (UnityEngine.Screen.width / 30);
                UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, (UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 2)), "Tap in this part of screen to move upwards");
            }
            else
            {
                if ((this.step == 1))
                {
                    this.skin.box.fontSize = (UnityEngine.Screen.width / 30);
                    // The bottom-left quarter, matching step 1's test of y below half the height
                    // in touch coordinates.
                    UnityEngine.GUI.Box(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2, (UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 2)), "Tap in this part of screen to move downwards");
                }
                else
                {
                    if ((this.step == 2))
                    {
                        this.skin.box.fontSize = (UnityEngine.Screen.width / 30);
                        UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2, 0, (UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 3)), "Tap in this part of screen to kick in upward direction");
                    }
                    else
                    {
                        if ((this.step == 3))
                        {
                            this.skin.box.fontSize = (UnityEngine.Screen.width / 30);
                            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3, (UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 3)), "Tap in this part of screen to kick in straight direction");
                        }
                        else
                        {
                            // For steps above 4 only the Next button is drawn, because Update
                            // loads "main" on the next frame.
                            if ((this.step == 4))
                            {
                                this.skin.box.fontSize = (UnityEngine.Screen.width / 30);
                                // The bottom third of the right half. Update's step 4 zone starts
                                // slightly further right, past the Next button.
                                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2, (UnityEngine.Screen.height 
                                                    / 3) 
                                                    * 2, (UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 3)), "Tap in this part of screen to kick in downward direction");
                            }
                        }
                    }
                }
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
