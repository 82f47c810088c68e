/*
 * Tests the actions that switch objects, colliders, renderers and camera behaviour on or off. Each
 * test sets a starting state opposite to the one expected, clicks the button and checks the flags
 * or positions. Camera following is also checked across a later frame.
 */
using UnityEngine;
using Xunit;

public class SceneObjectTests
{
    [Fact]
    public void ShowsAndHidesGameObjects()
    {
        GameObject button = Stage.Button();
        GameObject door = Stage.Object("Door", false), wall = Stage.Object("Wall");
        button.Add<ActionActivateGameObject>("gameObject", door);
        button.Add<ActionDeactivateGameObject>("gameObject", wall);

        button.Click();

        Assert.True(door.activeSelf);
        Assert.False(wall.activeSelf);
    }

    [Fact]
    public void EnablesAndDisablesColliders()
    {
        GameObject button = Stage.Button();
        GameObject box = Stage.Object("Box"), crate = Stage.Object("Crate");
        Collider2D boxCollider = box.AddComponent<Collider2D>(), crateCollider = crate.AddComponent<Collider2D>();
        // The box collider starts disabled and the crate's enabled, so each assert sees a change.
        boxCollider.enabled = false;
        button.Add<ActionActivateCollider>("target", box);
        button.Add<ActionDeactivateCollider>("target", crate);

        button.Click();

        Assert.True(boxCollider.enabled);
        Assert.False(crateCollider.enabled);
    }

    [Fact]
    public void HidesTheClickedAgentsRenderer()
    {
        GameObject button = Stage.Button();
        GameObject sprite = Stage.Object("Sprite");
        // The renderer sits on a child of the button, so the action is expected to reach below the
        // clicked object.
        sprite.transform.SetParent(button.transform);
        Renderer renderer = sprite.AddComponent<Renderer>();
        button.Add<ActionRendererActivator>("activateRenderer", false);

        button.Click();

        Assert.False(renderer.enabled);
    }

    [Fact]
    public void TurnsCameraFollowingOnAndOff()
    {
        GameObject button = Stage.Button();
        Transform camera = Stage.Object("Main Camera").transform, player = Stage.Object("Player").transform;
        // The camera keeps z at -10 while following, since LateUpdate copies only x and y.
        camera.position = new Vector3(0, 0, -10);
        camera.gameObject.AddComponent<CameraFollowPlayer>().enabled = false;
        player.position = new Vector3(3, 4, 0);
        var follower = button.Add<ActionCameraPlayerFollower>("enablePlayerFollowing", true);

        button.Click();
        Assert.Equal(new Vector3(3, 4, -10), camera.position);

        follower.enablePlayerFollowing = false;
        button.Click();
        player.position = new Vector3(7, 7, 0);
        Stage.Steps(1);
        // Host skips LateUpdate on disabled behaviours, so with following off the camera stays at
        // the player's old spot.
        Assert.Equal(new Vector3(3, 4, -10), camera.position);
    }

    [Fact]
    public void PutsTheCameraBackAtItsOrigin()
    {
        GameObject button = Stage.Button();
        Transform camera = Stage.Object("Main Camera").transform;
        camera.position = new Vector3(5, 5, -3);
        button.Add<ActionResetCameraPosition>("camera", camera);

        button.Click();

        // Wherever the camera starts, it is expected back at (0, 0, -10).
        Assert.Equal(new Vector3(0, 0, -10), camera.position);
    }
}
