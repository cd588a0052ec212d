/*
 * Controls the player's soft body. A tap launches it sideways toward the other half of the screen,
 * and touching a platform pins it there with a joint until the next tap. While the body is not
 * stuck, Update damps its parts every frame, and Update allows sticking again once the body
 * crosses x = 0. Collisions arrive through SoftCollision: platforms add score and spawn a ring,
 * spikes end the game with a pooled debris burst, and rings are counted. Restart puts everything
 * back so the next tap acts as the first launch.
 */
using UnityEngine;

public class SoftController : MonoBehaviour {

    private Rigidbody2D rb;
    private SoftBody sb;
    private FixedJoint2D spring;
    public GameObject lilExplo;
    /// <summary>
    /// True until the first launch; that first tap also starts the game animation and the platform
    /// stream.
    /// </summary>
    private bool first = true;
    private bool stuck = false;
    /// <summary>
    /// Cleared when the body attaches and set again only when x changes sign, so the body sticks
    /// once per crossing.
    /// </summary>
    private bool canGetStuck = true;
    /// <summary>
    /// Previous frame's x, compared by sign in Update to detect a crossing of the centre line.
    /// </summary>
    private float lastX;
    public Game game;
    public Generator gen;
    public RingGenerator rgen;
    /// <summary>
    /// Pool of 30 debris bodies built in Start and scattered by Explode.
    /// </summary>
    private Rigidbody2D[] explos;
    /// <summary>
    /// Lets only one ring pickup count per frame; Update sets it back to true.
    /// </summary>
    private bool canCollectRing = true;
    private SoundHandler sound;

	void Awake () 
    {
        rb = GetComponent<Rigidbody2D>();
        sb = GetComponent<SoftBody>();

        // The joint that pins the body to a platform starts disabled; OnCollision configures and
        // enables it, and Launch disables it.
        spring = gameObject.AddComponent<FixedJoint2D>();
        spring.enabled = false;
	}

    void Start() 
    {
        sound = SoundHandler.sound;

        transform.position = startPosition;
        lastX = transform.position.x;

        // Creates the debris up front, tints each piece with a random colour from the selected
        // dot's palette and hides it until Explode.
        explos = new Rigidbody2D[30];
        for( int i=0; i<explos.Length; i++ )
        {
            GameObject g = Instantiate(lilExplo);
            g.GetComponent<SpriteRenderer>().
                color = Dot.dots[GameData.data.dot].colors.getRandom();
            g.SetActive(false);
            explos[i] = g.GetComponent<Rigidbody2D>();
        }
    }

    private bool touchEnabled = true;

    void Update () 
    {
        if (touchEnabled)
            CheckInput();

        // Damping multiplies part velocities by 0.92 each frame, so it depends on frame rate: at
        // 60 fps, speed falls to about 0.92^60 ≈ 0.7% after one second.
        if (!stuck) StopMovement();

        // Mathf.Sign returns 1 for zero, so x = 0 counts as the right half; moving from x = -0.5
        // to 0.5 allows sticking again.
        if (Mathf.Sign(transform.position.x)!=Mathf.Sign(lastX))
            canGetStuck = true;

        lastX = transform.position.x;

        // Reset here so a ring can be collected again next frame.
        canCollectRing = true;
    }

    void CheckInput()
    {
        if( Input.touchCount>0 )
        {
            if (Input.GetTouch(0).phase==TouchPhase.Began)
            {
                // A tap launches only while stuck or before the first launch, so taps in
                // mid-flight are ignored.
                if (stuck || first)
                    Launch();
            }
        }
    }

    public void DisableInput()
    {
        touchEnabled = false;
    }

    public void EnableInput()
    {
        touchEnabled = true;
    }

    void Launch()
    {
        // A tap is ignored while the body is on the right half moving up or on the left half
        // moving down, unless this is the first launch.
        if(transform.position.x>0 && rb.velocity.y>0 ||
            transform.position.x<0 && rb.velocity.y<0)
        {
            if (!first) return;
        }

        spring.connectedBody = null;
        spring.enabled = false;

        stuck = false;

        // An impulse of 220 pushes right from the left half (including x = 0) and is negated to
        // -220 on the right half, so it always points toward the other side.
        float force = 220;

        if (transform.position.x > 0) {
            force *= -1;
        }

        // Horizontal velocity is zeroed so the impulse does not add to earlier sideways motion;
        // vertical velocity is kept.
        rb.velocity = new Vector2(0, rb.velocity.y);

        StopMovement();

        rb.AddForce(Vector2.right * force, ForceMode2D.Impulse);

        if (first) 
        {
            game.PlayStartAnim();
            gen.StartStream();
        }

        first = false;

        sb.BrieflyDisableCols();
    }

    void StopMovement()
    {
        foreach( Rigidbody2D r in sb.bodBods )
        {
            r.velocity *= .92f;
        }
    }

    public void Restart()
    {
        // Hides the debris and returns the body and each soft part to the start pose with zero
        // velocity.
        spring.enabled = false;

        for( int i=0; i<explos.Length; i++ )
        {
            explos[i].gameObject.SetActive(false);
        }

        transform.position = startPosition;
        transform.rotation = Quaternion.identity;

        rb.velocity = Vector2.zero;

        // The loop runs over startPoses' length, so bods and bodBods need at least as many
        // entries.
        for( int i=0; i<sb.startPoses.Length; i++ )
        {
            sb.bods[i].transform.localPosition = sb.startPoses[i];
            sb.bodBods[i].velocity = Vector2.zero;
        }

        // These flags match a fresh game: the next tap counts as the first launch.
        first = true;
        stuck = false;
        canGetStuck = true;
        lastX = transform.position.x;

        canCollectRing = true;
    }

    /// <summary>
    /// Spawn point used by Start and Restart.
    /// </summary>
    private Vector3 startPosition = new Vector3(-4, 8, 0);

    public void OnCollision( Collision2D collision )
    {
        if( collision.gameObject.tag == "platform" )
        {
            // Only the first contact attaches, and only after crossing to the other side. Other hits
            // neither score nor spawn a ring.
            if (!spring.enabled && canGetStuck)
            {
                // Clamps the hit height to half the platform's height so the anchor stays inside
                // its box: for a platform of height 2 whose centre is 3 units below the body,
                // relativeY is 3 and is clamped to 1.
                Vector2 size = collision.gameObject.GetComponent<BoxCollider2D>().size;
                float adjustedY = size.y * 0.5f;
                float relativeY = transform.position.y-collision.gameObject.transform.position.y;

                if (relativeY > adjustedY)
                    relativeY = adjustedY;
                else if (relativeY < -adjustedY)
                    relativeY = -adjustedY;

                // The anchor is +0.5 in the platform's local x when the body is on the left half
                // and -0.5 when it is on the right.
                float anchorX = 0.5f;
                if (transform.position.x > 0)
                    anchorX *= -1;

                spring.enabled = true;
                spring.connectedBody = collision.rigidbody;
                // Uses zero damping and a frequency of 5; the connected anchor is set by hand, so
                // auto-configuration is turned off.
                spring.dampingRatio = 0;
                spring.frequency = 5;
                spring.connectedAnchor = new Vector2(anchorX,relativeY);
                spring.autoConfigureConnectedAnchor = false;
                // Setting stuck stops the damping in Update and lets a tap launch again;
                // canGetStuck stays false until the next crossing.
                stuck = true;
                canGetStuck = false;

                game.IncrementScore();

                rgen.GenRing();
                sound.PlayClip("squish");
            }
        }
        else if( collision.gameObject.tag == "spike" )
        {
            // A spike hit bursts the body into debris, ends the game and triggers the ring
            // generator's sad explosion.
            Explode();
            game.EndGame();
            sound.PlayClip("splash");
            rgen.SadExplode();
        }
        else if( collision.gameObject.tag == "ring" && canCollectRing )
        {
            rgen.Explode();
            game.ringCount += 1;
            rgen.ResetRing();
            canCollectRing = false;
            sound.PlayClip("ring");
        }
    }

    void Explode()
    {
        for( int i=0; i<explos.Length; i++ )
        {
            // Each piece is placed within 1.5 units of the body and given a random velocity of up
            // to 50 on each axis.
            explos[i].transform.position = 
                Random.insideUnitCircle * 1.5f;
            explos[i].transform.position += transform.position;
            explos[i].gameObject.SetActive(true);
            explos[i].velocity = new Vector2(
                Random.Range(-explodeness,explodeness),
                Random.Range(-explodeness,explodeness) );

            // Deactivating the body does not stop this method, so all 30 pieces are still placed.
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Maximum debris speed on each axis.
    /// </summary>
    private float explodeness = 50;
}
