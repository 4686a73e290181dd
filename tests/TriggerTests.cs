/*
 * Checks the two trigger scripts that show a prompt texture and switch barque_controller.script.
 * CollisionScript responds to a collider named Reouven but not to Radeau; while its prompt shows,
 * N boards and B makes the collider a trigger again. Collision_boite responds to Radeau by showing
 * its prompt and stopping the boat. Trigger events are sent with SendMessage, and keys are pressed
 * with Input.Press before a frame.
 */
using UnityEngine;
using Xunit;

public class TriggerTests : SceneTest
{
    [Fact]
    public void CollisionScript_PromptForReouvenOnlyAndNBoardsWhileItShows()
    {
        var boat = new GameObject("Boat");
        var collider = boat.AddComponent<Collider>();
        var prompt = Add<GUITexture>("Prompt");
        boat.AddComponent<CollisionScript>().apparait = prompt;
        var reouven = Add<Collider>("Reouven");
        Input.Press(KeyCode.N);
        // Pressing N with nothing inside does nothing.
        Engine.Step();
        Assert.False(prompt.enabled);
        Assert.False(barque_controller.script);

        boat.SendMessage("OnTriggerEnter", Add<Collider>("Radeau"));
        Assert.False(prompt.enabled);
        boat.SendMessage("OnTriggerEnter", reouven);
        Assert.True(prompt.enabled);
        // Reouven leaving hides the prompt again.
        boat.SendMessage("OnTriggerExit", reouven);
        Assert.False(prompt.enabled);

        boat.SendMessage("OnTriggerEnter", reouven);
        // N while Reouven is inside sets barque_controller.script, hides the prompt and makes the
        // boat's collider solid.
        Input.Press(KeyCode.N);
        Engine.Step();
        Assert.True(barque_controller.script);
        Assert.False(prompt.enabled);
        Assert.False(collider.isTrigger);
        // B turns the collider back into a trigger.
        Input.Press(KeyCode.B);
        Engine.Step();
        Assert.True(collider.isTrigger);
    }

    [Fact]
    public void Collision_boite_RaftShowsPromptAndStopsTheBoat()
    {
        var box = new GameObject("Box");
        var collider = box.AddComponent<Collider>();
        var prompt = Add<GUITexture>("Prompt");
        box.AddComponent<Collision_boite>().apparait = prompt;
        barque_controller.script = true;
        Engine.Step();
        // Reouven is ignored by the box.
        box.SendMessage("OnTriggerEnter", Add<Collider>("Reouven"));
        Assert.False(prompt.enabled);
        Assert.True(barque_controller.script);

        var raft = Add<Collider>("Radeau");
        box.SendMessage("OnTriggerEnter", raft);
        // The prompt stays up after the raft leaves, and barque_controller.script is cleared.
        box.SendMessage("OnTriggerExit", raft);
        Assert.True(prompt.enabled);
        Assert.False(barque_controller.script);
        // B then makes the box's collider a trigger.
        Input.Press(KeyCode.B);
        Engine.Step();
        Assert.True(collider.isTrigger);
    }
}
