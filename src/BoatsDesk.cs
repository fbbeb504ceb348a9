/*
 * Holds a fixed catalog of three boats, built in the constructor. BoatSet creates one and indexes
 * boats with the saved boat choice to get the model, sound, physics values and wheel layout.
 */
using UnityEngine;

public class BoatsDesk
{
    /// <summary>
    /// Each entry is filled field by field. The name, model and sound are strings, and the model
    /// and sound are resource paths passed to Resources.Load.
    /// </summary>
    public struct BoatsDescription
    {
        public string name;
        public string description;
        public string demoModel;
        public string engineSound;
        /// <summary>
        /// BoatSet divides the boat's speed by this value to get engine pitch.
        /// </summary>
        public float engineMagnitude;
        public float boatSpeed;
        public float angularSpeed;
        public float mass;
        public float weight;
        /// <summary>
        /// Four offsets that BoatSet uses as local WheelCollider positions. Entries 0 and 1 become
        /// the braked, driven and steered pair.
        /// </summary>
        public Vector3[] wheel;
        public float price;
    }

    public BoatsDescription[] boats;

    public BoatsDesk()
    {
        // The length of 3 limits valid indices to 0–2. The elements start as default structs, so
        // any field left unset stays null or zero.
        boats = new BoatsDescription[3];

        boats[0].name = "Boat 1";
        boats[0].description = "This kayak is stable, efficient and dry and included hatches along with an adjustable padded seat system.";
        boats[0].demoModel = "Boats/Boat1";
        boats[0].engineSound = "Sound/Engine1";
        boats[0].engineMagnitude = 4;
        // The speed cap used by BoatSet. It also sets motor torque (×3) and the forward probe
        // length (÷4).
        boats[0].boatSpeed = 20;
        boats[0].angularSpeed = 10;
        boats[0].mass = 500;
        boats[0].weight = 25;
        boats[0].wheel = new Vector3[4];
        boats[0].wheel[0] = new Vector3(0.5f, 0.65f, -1f);
        boats[0].wheel[1] = new Vector3(-0.5f, 0.65f, -1f);
        boats[0].wheel[2] = new Vector3(0.5f, 0.65f, 1f);
        boats[0].wheel[3] = new Vector3(-0.5f, 0.65f, 1f);
        boats[0].price = 799;

        boats[1].name = "Boat 2";
        boats[1].description = "This boat with the large inflatable tubes, this is will offer unsurpassed stability and a much higher load capacity.";
        boats[1].demoModel = "Boats/Boat2";
        boats[1].engineSound = "Sound/Engine2";
        boats[1].engineMagnitude = 6;
        boats[1].boatSpeed = 40;
        boats[1].angularSpeed = 8;
        boats[1].mass = 500;
        boats[1].weight = 85;
        boats[1].wheel = new Vector3[4];
        boats[1].wheel[0] = new Vector3(0.85f, 0.3f, -1f);
        boats[1].wheel[1] = new Vector3(-0.85f, 0.3f, -1f);
        boats[1].wheel[2] = new Vector3(0.85f, 0.3f, 1f);
        boats[1].wheel[3] = new Vector3(-0.85f, 0.3f, 1f);
        boats[1].price = 20990;

        boats[2].name = "Boat 3";
        boats[2].description = "This boat with high power and performance. It’s brand new hull shape provides a huge advantage with a smooth, dry ride even in big water.";
        boats[2].demoModel = "Boats/Boat3";
        boats[2].engineSound = "Sound/Engine3";
        boats[2].engineMagnitude = 10;
        boats[2].boatSpeed = 60;
        boats[2].angularSpeed = 6;
        boats[2].mass = 500;
        boats[2].weight = 320;
        boats[2].wheel = new Vector3[4];
        boats[2].wheel[0] = new Vector3(0.76f, 0.225f, -1.7f);
        boats[2].wheel[1] = new Vector3(-0.76f, 0.225f, -1.7f);
        boats[2].wheel[2] = new Vector3(0.76f, 0.225f, 1.7f);
        boats[2].wheel[3] = new Vector3(-0.76f, 0.225f, 1.7f);
        boats[2].price = 82000;
    }
}
