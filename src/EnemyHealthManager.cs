using UnityEngine;

public class EnemyHealthManager : MonoBehaviour
{
    public int enemyHealth;

    public void giveDamage(int damageToGive)
    {
        enemyHealth -= damageToGive;
        //no health left
        if(enemyHealth <= 0)
        {
            Destroy(gameObject);
        }
    }
}
