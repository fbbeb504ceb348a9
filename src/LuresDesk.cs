/*
 * Builds a fixed catalog of 21 lure records in the constructor and exposes it through the public
 * lures array, indexed 0 to 20. Each record holds a display name, a description built from that
 * name, the fish species the lure suits, a demo model path, and a weight and a price. Every
 * instance fills its own new array, so a change one caller makes to an entry does not reach
 * another instance.
 */
using UnityEngine;

public class LuresDesk
{
    /// <summary>
    /// A value type: assignments such as lures[i].name below write straight into the array element.
    /// Copying an element into a local and editing the copy leaves the array unchanged.
    /// </summary>
    public struct LuresDescription
    {
        /// <summary>
        /// Reused inside description, so the name must be set before the description line of the
        /// same entry.
        /// </summary>
        public string name;
        public string description;
        /// <summary>
        /// Plain species names shared across entries; for example, Tuna appears in eleven entries
        /// and Marlin in three.
        /// </summary>
        public string[] specification;
        /// <summary>
        /// Follows the pattern Lures/LureN, where N is the index plus one.
        /// </summary>
        public string demoModel;
        /// <summary>
        /// No unit is given here. Weights run from 7.39 at index 8 to 312.64 at index 7, and prices
        /// from 29.90 at index 16 to 669.50 at index 7.
        /// </summary>
        public float weight, price;
    }
    
    /// <summary>
    /// Entries sit in constructor order, and the number in each name is its index plus one, so
    /// index 4 holds Lure 5.
    /// </summary>
    public LuresDescription[] lures;

    public LuresDesk()
    {
        // The length must cover the highest index written below. Adding a record means raising 21
        // too, or its first assignment throws IndexOutOfRangeException.
        lures = new LuresDescription[21];

        lures[0].name =  "Lure 1";
        // With the name Lure 1 the text begins "Lure 1 is through wired", so renaming an entry
        // changes its description as well.
        lures[0].description = lures[0].name+ " is through wired, and feature lifelike gills and a reflective finish. Center weighted (flutter), red 3D eyes, epoxy coated.";
        lures[0].specification = new string[] { "Amberjack", "Bluefish", "Snapper" };
        lures[0].demoModel = "Lures/Lure1";
        lures[0].weight = 41.4f;
        lures[0].price = 65.90f;

        lures[1].name =  "Lure 2";
        lures[1].description = lures[1].name+ " is free style jigs that drop fast with lots of flutter. DEEP FORCE jigs are clear coated for durability. The jigs listed below are rigged with 9/0 heavy duty live bait hooks on Kevlar cord attached to a 300 lb test Owner solid ring.";
        lures[1].specification = new string[] { "Amberjack", "Bluefish", "Snapper", "Tuna" };
        lures[1].demoModel = "Lures/Lure2";
        lures[1].weight = 200.0f;
        lures[1].price = 209.99f;

        lures[2].name = "Lure 3";
        lures[2].description = "The " + lures[2].name + " has earned its place in history as the most productive lure ever to come along. Its versatility is unmatched. Ideal for surf-casting and inland bays.";
        lures[2].specification = new string[] { "Barracuda", "Bluefish", "Snapper", "Dolphin", "Trout", "Tuna"};
        lures[2].demoModel = "Lures/Lure3";
        lures[2].weight = 14.78f;
        lures[2].price = 69.90f;

        lures[3].name = "Lure 4";
        // This description does not use the name, so it stays the same if the name changes; the
        // description at index 8 also leaves it out.
        lures[3].description = "Large lures catch large fish. Great for close offshore and deeper inland bays.";
        lures[3].specification = new string[] { "Barracuda", "Bluefish", "Snapper", "Dolphin", "Trout" };
        lures[3].demoModel = "Lures/Lure4";
        lures[3].weight = 22.18f;
        lures[3].price = 58.90f;

        lures[4].name = "Lure 5";
        lures[4].description = lures[4].name+ " is compact topwater lures that feature an extra wide mouth which causes a very large splash, drawing fish in from long distances. These lures are perfectly weighted for long distance casting.";
        lures[4].specification = new string[] { "Bluefish", "Dolphin", "Tuna" };
        lures[4].demoModel = "Lures/Lure5";
        lures[4].weight = 25.72f;
        lures[4].price = 169.9f;

        lures[5].name = "Lure 6";
        lures[5].description = "The " + lures[5].name + " is versatile top water plugs for all game species. Great for walk the dog, slash, rip and stop, slow or fast retrieve techniques. These lures are precisely weighted for maximum casting distance.";
        lures[5].specification = new string[] { "Dolphin", "Bluefish", "Tuna"};
        lures[5].demoModel = "Lures/Lure6";
        lures[5].weight = 99.82f;
        lures[5].price = 174.90f;

        lures[6].name = "Lure 7";
        lures[6].description = "The " + lures[6].name + " is a large cone shaped nose with brightly colored foil adhered to both sides of a wedge of lead placed inside the head to hold it in the water and keep it below the surface.";
        lures[6].specification = new string[] { "Marlin", "Dolphin", "Shark", "Tuna" };
        lures[6].demoModel = "Lures/Lure7";
        lures[6].weight = 280.94f;
        lures[6].price = 449.9f;

        lures[7].name = "Lure 8";
        lures[7].description = "The " + lures[7].name + " is a flat nosed/taper bodied lure. It is a real pro's choice"; 
        // The only entry that lists a single species.
        lures[7].specification = new string[] { "Marlin" };
        lures[7].demoModel = "Lures/Lure8";
        lures[7].weight = 312.64f;
        lures[7].price = 669.50f;

        lures[8].name = "Lure 9";
        lures[8].description = "This flat-sided crankbait has an authentic profile and precise swimming action that is so accurate it is in a league of its own. The internal design of this lure generates a soft roll and tight wiggle action.";
        lures[8].specification = new string[] { "Barracuda", "Snapper", "Shark", "Opah" };
        lures[8].demoModel = "Lures/Lure9";
        lures[8].weight = 7.39f;
        lures[8].price = 134.9f;

        lures[9].name = "Lure 10";
        lures[9].description = "The " + lures[9].name + " replicate a juvenile sunfish, pushed to the surface by predatory fish.";
        lures[9].specification = new string[] { "Barracuda", "Snapper", "Shark", "Opah" };
        lures[9].demoModel = "Lures/Lure10";
        lures[9].weight = 12.71f;
        lures[9].price = 129.90f;

        lures[10].name = "Lure 11";
        lures[10].description = "These " + lures[10].name + " feature precision engineered sliding magnetic weight system. This system helps extend casting distance while preventing tangles and roll-overs.";
        lures[10].specification = new string[] { "Barracuda", "Bluefish", "Trout" };
        lures[10].demoModel = "Lures/Lure11";
        lures[10].weight = 15.62f;
        // The integer 75 converts implicitly to the float 75; indexes 10 and 11 share this weight
        // and price.
        lures[10].price = 75;

        lures[11].name = "Lure 12";
        lures[11].description = "A "+ lures[11].name +" especially perfect for catching trout. It is not only a saltwater lure however, but great for freshwater fishing as well.";
        lures[11].specification = new string[] { "Bluefish", "Trout", "Opah" };
        lures[11].demoModel = "Lures/Lure12";
        lures[11].weight = 15.62f;
        lures[11].price = 75;

        lures[12].name = "Lure 13";
        lures[12].description = "The " + lures[12].name + " is durable with stainless wire through construction. The lure have a unique aerodynamic design which allows for a more powerful and longer cast.";
        lures[12].specification = new string[] { "Barracuda", "Bluefish", "Dolphin", "Shark", "Trout", "Tuna" };
        lures[12].demoModel = "Lures/Lure13";
        lures[12].weight = 88.32f;
        lures[12].price = 299.9f;

        lures[13].name = "Lure 14";
        lures[13].description = "The " + lures[13].name + " is durable and able to be used multiple times in one sitting catch after catch. Tough enough to last through multiple fish bites.";
        lures[13].specification = new string[] { "Bluefish", "Shark", "Tuna" };
        lures[13].demoModel = "Lures/Lure14";
        lures[13].weight = 59.14f;
        lures[13].price = 74.9f;

        lures[14].name = "Lure 15";
        lures[14].description = "This " + lures[14].name + " is perfect for any angler (beginner or veteran). It’s very important to match the size and color of the baitfish that the sharks are feeding on.";
        lures[14].specification = new string[] { "Bluefish", "Shark", "Tuna" };
        lures[14].demoModel = "Lures/Lure15";
        lures[14].weight = 73.93f;
        lures[14].price = 174.90f;

        lures[15].name = "Lure 16";
        lures[15].description = "The " + lures[15].name + " is the perfect tool for when fish are in the middle water column. This lure are made of steel and it is a true casting spoon, although it can be jigged as well.";
        lures[15].specification = new string[] { "Barracuda", "Shark", "Tuna" };
        lures[15].demoModel = "Lures/Lure16";
        lures[15].weight = 82.94f;
        lures[15].price = 234.50f;

        lures[16].name = "Lure 17";
        // The name is inserted twice, so "Lure 17" appears in both places in the text; index 17
        // does the same.
        lures[16].description = "The " + lures[16].name + " is deadly if fished deep or near the surface in salt or fresh water! The "+lures[16].name+ " is a versatile lure.";
        lures[16].specification = new string[] { "Barracuda", "Snapper", "Trout" };
        lures[16].demoModel = "Lures/Lure17";
        lures[16].weight = 9.75f;
        lures[16].price = 29.90f;

        lures[17].name = "Lure 18";
        lures[17].description = "Whether casting or trolling the "+lures[17].name+", anglers around the world are in for a real treat. Featuring a weight transfer system for long and accurate casts, the "+lures[17].name+ " is a fish catching machine.";
        lures[17].specification = new string[] { "Snapper", "Marlin", "Shark"};
        lures[17].demoModel = "Lures/Lure18";
        lures[17].weight = 20.11f;
        lures[17].price = 149.9f;

        lures[18].name = "Lure 19";
        // Same weight and price as index 0, and the same description apart from the leading "The",
        // with the same three species in a different order.
        lures[18].description = "The " + lures[18].name+ " is through wired, and feature lifelike gills and a reflective finish. Center weighted (flutter), red 3D eyes, epoxy coated.";
        lures[18].specification = new string[] { "Bluefish", "Amberjack", "Snapper" };
        lures[18].demoModel = "Lures/Lure19";
        lures[18].weight = 41.4f;
        lures[18].price = 65.90f;

        lures[19].name = "Lure 20";
        lures[19].description = "This "+lures[19].name+" is most of its weight concentrated in the tail, allowing the plug to cast very far while holding a smooth and steady track on the retrieve.";
        lures[19].specification = new string[] { "Amberjack", "Bluefish", "Snapper", "Tuna" };
        lures[19].demoModel = "Lures/Lure20";
        lures[19].weight = 88.72f;
        lures[19].price = 299.9f;

        lures[20].name = "Lure 21";
        // Index 20 is the last slot the length of 21 allows.
        lures[20].description = "The "+lures[20].name+" is soft, but no too soft. Amazing action and fish catching ability.";
        lures[20].specification = new string[] { "Dolphin", "Opah", "Tuna" };
        lures[20].demoModel = "Lures/Lure21";
        lures[20].weight = 56.36f;
        lures[20].price = 109.9f;
    }
}
