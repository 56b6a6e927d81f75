using UnityEngine;

public class Beer : MonoBehaviour
{
    public Vector2 angleRange = new Vector2(45f, 90f);

    [Range(-1, 1)]
    public float range;

    public float angle = 45f;

    public UILabel label;

    public float changeSpeed = 100f;
    public float goalPosY = -280f;
    public float vibroPosY = -100f;
    public GameObject leftWall;
    public GameObject rightWall;

    public TweenPosition startTween;

    private Vector3 oldAccel, newAccel;
    private Vector3 spriteEuler;
    private Vector3 editorVector;
    private float roundedAccel;
    private float targetAngle, oldTargetAngle;

    private float accelSign;
    private float K = 1;

    private Vector3 startPos, newPos;

    private float moveDelay = 1;

    private Vector3 targetVertPos, targetHorPos;

    public bool isMoving = false, isStart = false;

    Game gameScript;

    Vector3 horPos, vertPos;

    private float accelX;

    private void Awake()
    {
        startPos = vertPos = newPos = targetVertPos = targetHorPos = transform.localPosition;
    }

    void Start()
    {
        gameScript = Game.Instance;
        gameScript.PlayStartSound();
    }

    private void FixedUpdate()
    {
        if (isStart)
        {
            UpdateAngle();
            Move();
            SmoothMove();
            K = 1 + Mathf.Abs(targetAngle) / angleRange.x;

            if (transform.localPosition.y < vibroPosY)
            {
#if UNITY_EDITOR
#elif UNITY_ANDROID || UNITY_IOS
                Handheld.Vibrate();
#else
#endif
            }

            if (transform.localPosition.y < goalPosY)
            {
                isStart = false;
                gameScript.ToggleRestart(true);
                gameScript.PlayBurpSound();
                gameScript.PlayLoopSound(SoundplayerLoop.Stop);
                gameScript.PlayDrinkSound(SoundplayerLoop.Stop);
            }
        }
    }

    void UpdateAngle()
    {
        newAccel = Input.acceleration;
        if (newAccel.x - oldAccel.x > 0.02f || newAccel.x - oldAccel.x < -0.02f)
        {
            accelSign = Mathf.Sign(newAccel.x);
            roundedAccel = (float)System.Math.Round(newAccel.x, 2);
            targetAngle = (int)(roundedAccel * angle);
            label.text = targetAngle.ToString();
            oldAccel = newAccel;
        }
    }

    void SmoothMove()
    {
        spriteEuler = transform.localEulerAngles;

        spriteEuler.z = Mathf.MoveTowardsAngle(spriteEuler.z, targetAngle, changeSpeed * Time.deltaTime);
        transform.localEulerAngles = spriteEuler;

        transform.localPosition = Vector3.MoveTowards(transform.localPosition, resultMoveVector, changeSpeed * Time.deltaTime);
    }

    Vector3 resultMoveVector;
    private void Move()
    {
        if (isMoving)
        {
            vertPos += -Vector3.up * 2 * K;
            horPos += Mathf.Sign(targetAngle) * Vector3.right * 4 * K;

            targetHorPos = horPos;
            targetVertPos = vertPos;

            gameScript.PlayDrinkSound(SoundplayerLoop.Play);
        }
        else
        {
            if (Mathf.Abs(targetAngle) > angleRange.y - 5)
            {
                vertPos.y += -10 * K;
                gameScript.PlayDrinkSound(SoundplayerLoop.Play);
            }
            else
            {
                gameScript.PlayDrinkSound(SoundplayerLoop.Stop);
            }

            if (Mathf.Abs(targetAngle) < angleRange.x - 5)
            {
                horPos.x = Mathf.Abs(targetHorPos.x) * newAccel.x * 1.5f;
                vertPos.y = targetVertPos.y - 100 * (1 - Mathf.Abs(newAccel.x));
            }
        }
        resultMoveVector = vertPos + horPos;
    }

    public void SetMove(bool flag)
    {
        isMoving = flag;
    }

    public void Reset()
    {
        transform.localPosition = vertPos = newPos = targetHorPos = targetVertPos = resultMoveVector = startPos;
        horPos = Vector3.zero;

        transform.localEulerAngles = Vector3.zero;

        startTween.ResetToBeginning();
        startTween.enabled = true;

        isStart = false;
    }

    public void StartGame()
    {
        isStart = true;
    }

    private void OnTriggerStay(Collider col)
    {
        if (col.CompareTag("Wall"))
        {
            SetMove(true);
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Wall"))
        {
            SetMove(false);
        }
    }
}
