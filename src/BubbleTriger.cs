/*
 * Caches the Animator of enableBubbles in Awake so that ActiveBubbles can set its BubblesTriger
 * trigger.
 */
using UnityEngine;
public class BubbleTriger : MonoBehaviour
{
    public GameObject enableBubbles;
    Animator anim;
    private void Awake()
    {
        anim = enableBubbles.GetComponent<Animator>();
    }
    void Start()
    {

    }

    void Update()
    {

    }

    void ActiveBubbles()
    {
        anim.SetTrigger("BubblesTriger");
    }
}
