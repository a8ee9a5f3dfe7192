/*
 * Builds the art-model puzzle: a mannequin with five joints, each holding a trigger slot; three
 * paper sheets with a required face and left arm angle; a zoom view; loose face, arm and leg
 * pieces; and a screwdriver. All of it is wired into ArtModelController's private fields by
 * reflection. The test drags pieces into slots and turns joints by dragging around their pivots. A
 * pose that matches the current sheet places a posed model under that sheet's aside point and
 * moves on to the next sheet. After the third match and a delay, won is sent to the Room FSM.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ArtModelTests
{
    readonly PlayMakerFSM room;
    readonly GameObject mannequin;
    readonly Transform[] joints = new Transform[5];
    readonly ReferenceColliderBehaviour[] slots = new ReferenceColliderBehaviour[5];
    readonly Transform[] asides = new Transform[3];
    readonly PaperBehaviour[] papers = new PaperBehaviour[3];
    readonly PaperZoomBehaviour zoom;
    readonly FaceBehaviour happyFace, sadFace;
    // Slots: face, left arm, right arm, left leg, right leg; joint and slot positions.
    static readonly Vector2[] jointAt = { new Vector2(0, 2), new Vector2(-1, 1), new Vector2(1, 1), new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f) };
    static readonly Vector2[] slotAt = { new Vector2(0, 3), new Vector2(-2, 1), new Vector2(2, 1), new Vector2(-0.5f, -1.5f), new Vector2(0.5f, -1.5f) };
    /// <summary>
    /// Home points of the loose pieces along y = -4, and of the screwdriver at (4, -4); every drag
    /// of a piece starts from one of these points.
    /// </summary>
    static readonly Vector2 happy = new Vector2(-4, -4), sad = new Vector2(-3, -4), arm = new Vector2(-2, -4), leg = new Vector2(-1, -4), driver = new Vector2(4, -4);

    public ArtModelTests()
    {
        World.New();
        room = World.Fsm(World.Obj("Room"));
        room.gameObject.AddComponent<PuzzleRoom>();
        GameObject ctrlGo = World.Obj("ArtModel", 0, 0, room.transform);
        mannequin = World.Obj("Mannequin", 0, 1);
        string[] names = { "ReferenceFaceCollider", "ReferenceLeftArmCollider", "ReferenceRightArmCollider", "ReferenceLeftLegCollider", "ReferenceRightLegCollider" };
        ArtModelController ctrl = ctrlGo.AddComponent<ArtModelController>();
        for (int i = 0; i < 5; i++)
        {
            // Each slot is a child of its joint, so turning the joint carries the slot and any
            // piece attached to it.
            joints[i] = World.Obj("joint" + i, jointAt[i].x, jointAt[i].y, mannequin.transform).transform;
            GameObject slot = World.Box("slot" + i, slotAt[i].x, slotAt[i].y, 0.6f, 0.6f, joints[i]);
            slot.GetComponent<Collider2D>().isTrigger = true;
            // The slots are triggers. Their behaviours go into the controller's private fields,
            // matched by name in the order face, left arm, right arm, left leg, right leg.
            Set(ctrl, names[i], slots[i] = slot.AddComponent<ReferenceColliderBehaviour>());
        }
        for (int i = 0; i < 3; i++)
        {
            asides[i] = World.Obj("aside" + i, -6, 3 - 3 * i).transform;
            GameObject p = World.Box("paper" + i, 6, 3);
            p.AddComponent<SpriteRenderer>();
            papers[i] = p.AddComponent<PaperBehaviour>();
            // Sheet 0 wants happy with the left arm at 90, sheet 1 wants sad with 90, and sheet 2
            // wants happy with 180.
            papers[i].RequiredFaceExpression = i == 1 ? FaceType.sad : FaceType.happy;
            papers[i].RequiredLeftArmAngle = i == 2 ? 180 : 90;
        }
        zoom = World.Obj("Zoom", 6, 0).AddComponent<PaperZoomBehaviour>();
        foreach (PaperBehaviour p in papers) p.paperZoom = zoom;
        Set(ctrl, "MannequinObject", mannequin);
        Set(ctrl, "MannequinAPosition", asides[0]);
        Set(ctrl, "MannequinBPosition", asides[1]);
        Set(ctrl, "MannequinCPosition", asides[2]);
        Set(ctrl, "paperZoom", zoom);
        Set(ctrl, "RequiredPapers", papers);
        happyFace = Piece<FaceBehaviour>(happy, BodyPartPosition.face);
        sadFace = Piece<FaceBehaviour>(sad, BodyPartPosition.face);
        sadFace.CurrentFaceType = FaceType.sad;
        Piece<ArmBehaviour>(arm, BodyPartPosition.arm);
        Piece<LegBehaviour>(leg, BodyPartPosition.leg);
        GameObject sd = World.Box("screwdriver", driver.x, driver.y, 0.5f, 0.5f);
        sd.tag = "screwdriver";
        sd.GetComponent<Collider2D>().isTrigger = true;
        sd.AddComponent<ScrewDriverBehaviour>();
        Host.Step();
    }

    /// <summary>
    /// If the field name is misspelled, GetField returns null and the SetValue call throws
    /// NullReferenceException.
    /// </summary>
    static void Set(object o, string field, object v) =>
        o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v);

    static T Piece<T>(Vector2 at, BodyPartPosition pos) where T : BodyPartBehaviour
    {
        // Every piece is named "piece", so tests keep references to them instead of finding them
        // by name.
        T part = World.Box("piece", at.x, at.y, 0.5f, 0.5f).AddComponent<T>();
        part.position = pos;
        return part;
    }

    // Drags loose pieces onto the five slots: face, then arm, arm, leg, leg.
    void Fill(Vector2 face)
    {
        Vector2[] from = { face, arm, arm, leg, leg };
        for (int i = 0; i < 5; i++) Host.Drag(from[i], slots[i].transform.position);
    }

    // Drags the attached piece of a slot around its joint by the given degrees.
    void Turn(int i, float degrees)
    {
        // Rotates the slot's offset from its pivot about z and drags to the rotated point; for
        // example, an offset of (-1, 0) turned by 45 becomes (-0.707, -0.707).
        Vector2 pivot = joints[i].position, at = slots[i].transform.position;
        Host.Drag(at, pivot + (Vector2)(Quaternion.Euler(0, 0, degrees) * (at - pivot)));
    }

    bool Taken() => System.Array.TrueForAll(slots, s => s.IsOccupied);

    [Fact]
    public void MannequinPosedAsEachSheetRequiresIsSetAsideUntilTheThirdWins()
    {
        // Hidden and shown again, a piece still takes drags.
        happyFace.gameObject.SetActive(false);
        happyFace.gameObject.SetActive(true);
        // A tap on the first sheet at (6, 3) enlarges the zoom view.
        Host.Tap(new Vector2(6, 3));
        Assert.True(zoom.isEnlarged);
        // A face dragged onto the left-arm slot is refused and returns to its home point.
        Host.Drag(happy, slotAt[1]);
        Assert.False(slots[1].IsOccupied);
        Assert.Equal(happy, (Vector2)happyFace.transform.position);
        Fill(happy);
        Assert.True(Taken());
        // Dropping the sad face on the occupied face slot keeps the happy face there and sends the
        // sad face home.
        Host.Drag(sad, slotAt[0]);
        Assert.Equal(FaceType.happy, slots[0].GetChildBodyPart().GetComponent<FaceBehaviour>().CurrentFaceType);
        Assert.Equal(sad, (Vector2)sadFace.transform.position);

        // The left arm at 45 does not meet sheet 0's 90, so the mannequin stays up.
        Turn(1, 45);
        Assert.Equal(45, joints[1].localEulerAngles.z, 1);
        Assert.True(mannequin.activeSelf);
        // The right arm at 348 is 22 degrees off a required 10 (tolerance 15): refused until it is turned back.
        papers[0].RequiredRightArmAngle = 10;
        Turn(2, -12);
        // The left arm now reaches 90, but the right arm is still off, so the pose is refused.
        Turn(1, 45);
        Assert.True(mannequin.activeSelf);
        // Turning the right arm back leaves it 10 from the required 10, inside the tolerance, so
        // the pose matches.
        Turn(2, 12);
        // The match hides the mannequin, turns off sheet 0's renderer and collider, turns on sheet
        // 1's collider, shrinks the zoom, and puts one posed model with joint1 at 90 and a single
        // face under aside 0.
        Assert.False(mannequin.activeSelf);
        Assert.False(papers[0].GetComponent<SpriteRenderer>().enabled);
        Assert.False(papers[0].GetComponent<Collider2D>().enabled);
        Assert.True(papers[1].GetComponent<Collider2D>().enabled);
        Assert.False(zoom.isEnlarged);
        Assert.Equal(1, asides[0].childCount);
        Assert.Equal(90, asides[0].GetChild(0).Find("joint1").localEulerAngles.z, 1);
        Assert.Single(asides[0].GetComponentsInChildren<FaceBehaviour>());
        // After 1.1 s the mannequin is back, and the face, left-arm and right-leg slots are empty
        // again.
        Host.Run(1.1f);
        Assert.True(mannequin.activeSelf);
        Assert.False(slots[0].IsOccupied || slots[1].IsOccupied || slots[4].IsOccupied);

        Fill(sad);
        // The screwdriver dropped on the face slot does not occupy it and returns to its home
        // point.
        Host.Drag(driver, slotAt[0]);
        Assert.False(slots[0].IsOccupied);
        Assert.Equal(driver, (Vector2)GameObject.Find("screwdriver").transform.position);
        // This first tap on the left-arm slot does not complete sheet 1. After another drag from
        // the sad face's home and a second tap, the pose matches and a model goes under aside 1.
        Host.Tap(slots[1].transform.position);
        Assert.True(mannequin.activeSelf);
        Host.Drag(sad, slotAt[0]);
        Host.Tap(slots[1].transform.position);
        Assert.Equal(1, asides[1].childCount);
        Host.Run(1.1f);

        Fill(happy);
        // Sheet 1 matched with no turn, so the left arm is still at 90; turning it 90 more reaches
        // sheet 2's 180.
        Turn(1, 90);
        Assert.Equal(1, asides[2].childCount);
        // Right after the third match nothing has been sent to the room; won arrives only after
        // the delay.
        Assert.Empty(room.sentEvents);
        Host.Run(1.1f);
        Assert.Equal(new[] { "won" }, room.sentEvents);
        Assert.Empty(Host.exceptions);
    }
}
