/*
 * Rides an elevator by tapping floor buttons and records which floor lamps light, frame by frame,
 * until the ride ends. It then checks which exit door is open, the correct or incorrect swap
 * object, and the floor numbers. Rides carry on from wherever the last one stopped, starting on
 * floor 1.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ElevatorTests
{
    readonly ElevatorManager elevator;
    readonly GameObject basement, lobby, dorm, closed, correct, incorrect;
    readonly GameObject[] numbers = new GameObject[5];

    public ElevatorTests()
    {
        World.New();
        elevator = World.Obj("Elevator").AddComponent<ElevatorManager>();
        elevator.elevatorButtons = new Collider2D[5];
        elevator.floorIndicators = new SpriteRenderer[5];
        for (int f = 0; f < 5; f++)
        {
            // The five buttons are stacked 1.2 apart at x = 4; a button's renderer being on marks
            // it as pressed.
            GameObject b = World.Box("button" + f, 4, -3 + 1.2f * f);
            b.AddComponent<SpriteRenderer>().enabled = false;
            elevator.elevatorButtons[f] = b.GetComponent<Collider2D>();
            SpriteRenderer lamp = World.Obj("lamp" + f, -4 + f, 4).AddComponent<SpriteRenderer>();
            // Only lamp 1 is lit at the start, so the car begins on floor 1.
            lamp.enabled = f == 1;
            elevator.floorIndicators[f] = lamp;
            // Floor numbers exist only for floors 2 to 4; entries 0 and 1 stay null, and the tests
            // skip them.
            if (f >= 2) numbers[f] = World.Obj("number" + f);
        }
        elevator.floorNumberOnElevator = numbers;
        elevator.doorToBasement = basement = World.Obj("basement");
        elevator.doorToLobby = lobby = World.Obj("lobby");
        elevator.doorToDormHallway = dorm = World.Obj("dorm");
        elevator.closedDoor = closed = World.Obj("closed");
        elevator.correctSwapOnTargetDoor = correct = World.Obj("correct");
        elevator.incorrectSwapOnTargetDoor = incorrect = World.Obj("incorrect");
        Host.Step();
    }

    /// <summary>
    /// Lit joins the indices of the lit lamps, for example "3", or "13" if two were lit at once.
    /// </summary>
    string Lit() => string.Concat(Enumerable.Range(0, 5).Where(f => elevator.floorIndicators[f].enabled));
    SpriteRenderer Button(int f) => elevator.elevatorButtons[f].GetComponent<SpriteRenderer>();
    /// <summary>
    /// Open names the open doors in basement, lobby, dorm order; an empty string means none is
    /// open.
    /// </summary>
    string Open() => string.Concat(new[] { basement, lobby, dorm }.Where(d => d.activeSelf).Select(d => d.name));

    // Presses a floor's button, then records the lamps lit, in turn, until the ride is over.
    List<string> Ride(int floor)
    {
        Host.Tap(elevator.elevatorButtons[floor].transform.position);
        Assert.True(Button(floor).enabled);
        Assert.Equal("", Open());
        Host.Tap(elevator.elevatorButtons[2].transform.position); // ignored while moving
        var seen = new List<string> { Lit() };
        // Only changes are recorded over 180 frames, so the list is the order of floors passed,
        // each appearing once.
        for (int frame = 0; frame < 180; frame++)
        {
            Host.Step();
            if (Lit() != seen.Last()) seen.Add(Lit());
        }
        Assert.False(Button(floor).enabled);
        return seen;
    }

    [Fact]
    public void TheFourthFloorLightsEachFloorInTurnAndShowsTheCorrectDoor()
    {
        // Going from floor 1 to floor 4 lights each floor alone, one after another.
        Assert.Equal(new[] { "1", "2", "3", "4" }, Ride(4));
        Assert.Equal("dorm", Open());
        Assert.True(correct.activeSelf);
        Assert.False(incorrect.activeSelf);
        Assert.Equal(new[] { false, false, true }, numbers.Skip(2).Select(n => n.activeSelf));
        Assert.False(closed.activeSelf);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void EachOtherFloorOpensItsOwnExit()
    {
        // Each ride starts where the previous one ended: 1 to 0, then 0 to 1, then 1 to 3.
        Assert.Equal(new[] { "1", "0" }, Ride(0));
        Assert.Equal("basement", Open());
        Assert.Equal(new[] { "0", "1" }, Ride(1));
        Assert.Equal("lobby", Open());
        Assert.Equal(new[] { "1", "2", "3" }, Ride(3));
        Assert.Equal("dorm", Open());
        // Floor 3 opens the same dorm door as floor 4 but shows the incorrect swap, with number 3
        // showing.
        Assert.True(incorrect.activeSelf);
        Assert.False(correct.activeSelf);
        Assert.Equal(new[] { false, true, false }, numbers.Skip(2).Select(n => n.activeSelf));
    }
}
