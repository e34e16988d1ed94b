/*
 * Hero controller: each frame it reads the movement keys and mouse, moves the rigidbody, turns it
 * toward the cursor, keeps the camera on it, fires a bullet on space and refreshes the health bar;
 * each bot contact costs 25 health, and at zero or below scene 2 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player : MonoBehaviour
{

    public Scrollbar hpBar;

    public AudioClip yoursound;
    // определяем как и куда передвигатся игрок
    public int point = 0;
    public float moveSpeed = 5f;
    public Rigidbody2D rb;
    public Camera cam;

    // определяем запас жизни
    private float maxHp = 100;
    private float currentHp = 100;

    // рассчитываем перемещение игрока по значениям клавиш перемещения и текущего положения курсора мыши
    Vector2 movement;
    Vector2 mousePos;

    // Позиция спавна пуль
    public GameObject bullet;
    public GameObject firePoint;
    void Update()
    {
        movement.x = Input.GetAxisRaw("Horizontal");
        movement.y = Input.GetAxisRaw("Vertical");

        mousePos = cam.ScreenToWorldPoint(Input.mousePosition);

        rb.MovePosition(rb.position + movement * moveSpeed * Time.deltaTime);

        Vector2 lookDir = mousePos - rb.position;
        // The -90 turns the sprite's up axis toward the cursor, since shots are pushed along
        // transform.up; a cursor straight right gives atan2 0, so rotation -90.
        float angle = Mathf.Atan2(lookDir.y, lookDir.x) * Mathf.Rad2Deg - 90f;
        rb.rotation = angle;

        // The z offset of -3 keeps the camera off the 2D plane while it tracks the hero.
        cam.transform.position = gameObject.transform.position + new Vector3(0, 0, -3);

        if (Input.GetKeyDown("space"))
        {
            GameObject bulletClone = Instantiate(bullet, firePoint.transform.position + new Vector3(0, 0, 1.8f), Quaternion.Euler(0, 0, 0));
            bulletClone.GetComponent<Rigidbody2D>().AddForce(transform.up * 5000 * moveSpeed, ForceMode2D.Impulse);
            gameObject.GetComponent<AudioSource>().PlayOneShot(yoursound);

        }
        
        
        if (currentHp <= 0)
        {
            SceneManager.LoadScene(2);
        }
        hpBar.size = currentHp / maxHp;
    }
    private void FixedUpdate()
    {
        
    }
    private void OnGUI()
    {
        GUI.Box(new Rect(10, 10, 200, 50), "Points: " + point);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bot")
        {
            // Four contacts take 100 down to 0, and the next Update then loads scene 2.
            currentHp -= 25;
            Destroy(other.gameObject);
        }
    }
}
