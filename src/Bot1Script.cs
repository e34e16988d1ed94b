/*
 * Enemy bot: each frame it drifts along its local x axis and turns its rigidbody to face the
 * player; a Bullet-tagged hit gives the player a point, frees a spawner slot and destroys both
 * objects.
 */
using UnityEngine;

public class Bot1Script : MonoBehaviour
{

    public GameObject player;
    public GameObject spawner;
    public Rigidbody2D rb;
    void Start()
    {
        this.gameObject.transform.Rotate(0, 90, 0);
    }

    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.Translate(1 * Time.deltaTime, 0, 0);
        Vector2 lookDir = player.GetComponent<Rigidbody2D>().position - rb.position;
        float angle = Mathf.Atan2(lookDir.y, lookDir.x) * Mathf.Rad2Deg + 0f;
        rb.rotation = angle;

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Bullet")
        {
            // Lowering the count lets SpawnBotScript spawn a replacement on its next Update.
            spawner.GetComponent<SpawnBotScript>().currentCount--;
            player.GetComponent<Player>().point += 1;

            Destroy(this.gameObject);
            Destroy(collision.gameObject);
        }

    }
}
