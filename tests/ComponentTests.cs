/*
 * Checks two component behaviours. ChangeColor puts one of nine materials on the body's renderer
 * and copies its colour to the soap particles, once when enabled and again after 1.5 s of engine
 * time. Water pushes up, in one fixed step, a body whose y is below 0, and leaves a body above 0
 * still. Both run on Engine's step of Time.fixedDeltaTime, 0.02 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ComponentTests : SceneTest {
    [Fact]
    public void ChangeColorWearsOneOfNineMaterialsEvery1_5Seconds() {
        ParticleSystem soap = Make("Soap").AddComponent<ParticleSystem>();
        GameObject body = Make("Body");
        // The body is inactive while its components are added, so ChangeColor's Awake and OnEnable
        // run only on activation, after cubeMaterial and Soap are set.
        body.SetActive(false);
        SkinnedMeshRenderer mesh = body.AddComponent<SkinnedMeshRenderer>();
        ChangeColor change = body.AddComponent<ChangeColor>();
        change.cubeMaterial = Enumerable.Range(0, 9).Select(i => new Material { color = new Color(i, 0, 0) }).ToArray();
        change.Soap = soap.gameObject;
        body.SetActive(true);
        Assert.Contains(mesh.material, change.cubeMaterial);
        Assert.Equal(mesh.material.color, soap.startColor);

        // Clearing the material makes the next change visible.
        mesh.material = null;
        // 1.4 s is 70 steps, short of 1.5 s. The further 0.2 s brings the total to 80 steps, 1.6
        // s.
        Engine.Run(1.4f);
        Assert.Null(mesh.material);
        Engine.Run(0.2f);
        Assert.Contains(mesh.material, change.cubeMaterial);
        Assert.Equal(mesh.material.color, soap.startColor);
    }

    /// <summary>
    /// Each body gets a collider and a rigidbody, which is what Engine's trigger pass needs to send
    /// it to Water's OnTriggerStay.
    /// </summary>
    Rigidbody Body(string name, float y) {
        GameObject body = Make(name);
        body.transform.position = new Vector3(0, y, 0);
        body.AddComponent<Collider>();
        return body.AddComponent<Rigidbody>();
    }

    [Fact]
    public void WaterPushesUpOnlyBodiesBelowTheSurface() {
        GameObject water = Make("Water");
        water.AddComponent<Collider>().isTrigger = true;
        water.AddComponent<Water>().floatingForce = 10f;
        Rigidbody deep = Body("Deep", -2f), dry = Body("Dry", 1f);
        // 0.02 s is exactly one step. The deep body, 2 below the surface, is expected to gain 10 ×
        // 2 × 0.02 = 0.4 in y velocity with mass 1, compared to 4 decimals.
        Engine.Run(0.02f);
        Assert.Equal(10f * 2f * Time.fixedDeltaTime, deep.velocity.y, 4);
        Assert.Equal(0f, dry.velocity.y);
    }
}
