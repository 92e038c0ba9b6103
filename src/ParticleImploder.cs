/*
 * Each time the object is enabled, replays its particle system, and after two seconds pulls the
 * live particles toward targetPoint, shrinking them as they near it, then clears them. OnEnable
 * starts the coroutine and OnDisable stops it.
 */
using UnityEngine;
using System.Collections;

public class ParticleImploder : MonoBehaviour
{
    public Transform targetPoint;
    private ParticleSystem particleSystem;
    private Coroutine cor;
    private float emissionRate;

    void Awake()
    {
        // Read before any run can zero it.
        emissionRate = GetComponent<ParticleSystem>().emissionRate;
    }

    void OnEnable()
    {
        particleSystem = GetComponent<ParticleSystem>();
        cor = StartCoroutine(Implode()); // сохраняем в переменную
    }


    void OnDisable()
    {
        StopCoroutine(cor);   // останавливаем корутину
    }


    IEnumerator Implode()
    {
        // Each run emits at the system's own rate again, as the last one stopped emission.
        particleSystem.emissionRate = emissionRate;
        particleSystem.Clear();
        // Fast-forwards the cleared system by its full duration, so it appears already filled.
        particleSystem.Simulate(particleSystem.duration);
        particleSystem.Play();

        yield return new WaitForSeconds(2f);

        particleSystem.emissionRate = 0;

        // Sized from the count at this moment; later GetParticles calls fill at most that many.
        ParticleSystem.Particle[] particles = 
            new ParticleSystem.Particle[particleSystem.particleCount];
        print("1");

        var size = 0.3f;

        // Runs 200 frames, each moving every particle a fraction Time.deltaTime * 5 of its
        // remaining way to the target.
        for (int i = 0; i < 200; i++)
        {
            int count = particleSystem.GetParticles(particles);

            for (int j = 0; j < count; j++)
            {
                particles[j].position = 
                    Vector3.Lerp(particles[j].position, targetPoint.position,Time.deltaTime * 5);
                // At i = 10 with squared distance 2, 0.3 * 2 / 10 = 0.06 clamps up to 0.1; at i =
                // 0 a positive distance divides to infinity, clamped to 0.3.
                particles[j].size =
                    Mathf.Clamp(size * (particles[j].position - targetPoint.position).sqrMagnitude / i, 0.1f, size);

            }

            particleSystem.SetParticles(particles,
                count);

            yield return null;
        }
        print("2");
        // Removes the particles still left after the pull.
        particleSystem.Clear();
    }

}
