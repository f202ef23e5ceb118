/*
 * Exposes one inspector-assigned particle system through static Play and Stop, which work only
 * after Start stores it.
 */
using UnityEngine;

public class ParticleManager : MonoBehaviour 
{
    public ParticleSystem particleGO;
    public  static ParticleSystem particle;

	void Start () 
    {
         particle = particleGO;
	}

    public static void Play() 
    {
        particle.Play();
    }
    
    public static void Stop() 
    {
       particle.Stop();
    }
}
