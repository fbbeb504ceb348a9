/*
 * Defines a fixed table of three rods, indexed 0 to 2 in the order RodSet reads them through the
 * saved "Rod" index, each with a Resources path for its model, reel power, maximum tension and
 * price.
 */
using UnityEngine;

public class RodsDesk
{
    public struct RodsDescription
    {
        public string name;
        public string description;
        public string demoModel;
        public float reelPower;
        public float maxTension;
        public float price;
    }
    /// <summary>
    /// Index 0 is the fallback RodSet uses when the saved rod is neither owned nor ad-unlocked.
    /// </summary>
    public RodsDescription[] rods;

    public RodsDesk()
    {
        rods = new RodsDescription[3];
        rods[0].name = "Rod 1";
        rods[0].description = "This fishing rod for beginners." +
            "This is a versatile fishing rod." +
            "This rod is designed and built for fresh and saltwater anglers who travel in quest of the best fishing the world has to offer.";
            rods[0].demoModel = "Rods/Rod1";
        // reelPower is the units per second RodSet pulls the bait while reeling and the base it
        // drains back to; maxTension is copied into RodSet.
        rods[0].reelPower = 1;
        rods[0].maxTension = 70;
        rods[0].price = 350;

        rods[1].name = "Rod 2";
        rods[1].description = "This fishing rod is for intermediate fishermen. " +
            "This fishing rods with versatile jigging rods for chasing big fish anywhere.";
            rods[1].demoModel = "Rods/Rod2";
        rods[1].reelPower = 2;
        rods[1].maxTension = 85;
        rods[1].price = 2200;

        rods[2].name = "Rod 3";
        rods[2].description = "This fishing rod is for professionals. " +
            "This technique-specific rods designed and built for superior performance. " +
            "The rods are sturdy enough to toss big fish right into the boat.";
            rods[2].demoModel = "Rods/Rod3";
        rods[2].reelPower = 3;
        rods[2].maxTension = 100;
        rods[2].price = 4500;
    }
}
