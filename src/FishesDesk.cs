/*
 * Holds the species table that FishSet samples to spawn a fish. The constructor fills a fixed
 * array of 14 descriptions with name, bait type, text, model path, center of mass, size range,
 * bait detection range and price. FishSet creates a new FishesDesk in every Awake, picks a random
 * index and scales most of these values by the rolled size, so the table is rebuilt for each fish.
 */
using UnityEngine;

public class FishesDesk {

    /// <summary>
    /// FishSet draws an index from 0 to Length - 1, so every slot must be filled whenever the array
    /// size changes.
    /// </summary>
    public FishesDescription[] fishes;
    /// <summary>
    /// Multiplier for every distToBait entry, so 5 becomes a detection radius of 10 units.
    /// </summary>
    private float distRatio = 2;

    //<STRUCT FishesDescription>
    public struct FishesDescription
    {
        /// <summary>
        /// FishSet copies this into both fishName and the GameObject name, and adds " Model" for
        /// the model child.
        /// </summary>
        public string name; //Fish name
        /// <summary>
        /// Bait matching key. CheckBait compares it against a bait's forFish list, and several
        /// species share "Snapper", so one entry catches all of them.
        /// </summary>
        public string type; 
        public string description; //Fish description
        /// <summary>
        /// Resources path of the model prefab that Awake instantiates under the fish.
        /// </summary>
        public string demoModel; //Demo fish scene
        /// <summary>
        /// Offset at size 1. FishSet multiplies it by fishSize before assigning it to the
        /// Rigidbody.
        /// </summary>
        public Vector3 centerOfMass;
        /// <summary>
        /// Size limits in tenths of a unit. FishSet divides the rolled value by 10 to get fishSize.
        /// </summary>
        public float minSize;
        public float maxSize;
        /// <summary>
        /// Radius within which a fish notices and chases the bait.
        /// </summary>
        public float distToBait; 
        /// <summary>
        /// Multiplied by the fish's weight (50 * fishSize) to give fishCost.
        /// </summary>
        public float price;
    }
    //</STRUCT FishesDescription>

    public FishesDesk() {
    
        // A struct array starts with every field defaulted. The assignments below write into each
        // element in place, because indexing an array of structs yields the element itself rather
        // than a copy.
        fishes = new FishesDescription[14];

        fishes [0].name = "Amberjack";
        fishes [0].type = "Amberjack";

        fishes [0].description = "The Amberjack is an Atlantic and Pacific fish of the Carangidae family. Offshore species associated with rocky reefs, wreckage.";
        fishes [0].demoModel = "Fishes/Amberjack";
        // The z offsets differ per species and y is -0.5 throughout. For example, at size 0.4 this
        // entry becomes (0, -0.2, -0.334).
        fishes [0].centerOfMass = new Vector3 (0f, -0.5f, -0.835f);
        // The range 2..5 gives a fishSize of 0.2..0.5, a weight of 10..25 and, at 9.99, a cost of
        // about 100..250.
        fishes [0].minSize = 2f; 
        fishes [0].maxSize = 5f;
        fishes [0].distToBait = 5 * distRatio; 
        fishes [0].price = 9.99f;

        fishes [1].name = "Barracuda";
        fishes [1].type = "Barracuda";

        fishes [1].description = "The barracuda is a saltwater fish, and is found in tropical and subtropical oceans worldwide. They are found near the top of the water and near coral reefs and sea grasses.";
        fishes [1].demoModel = "Fishes/Barracuda";
        fishes [1].centerOfMass = new Vector3 (0f, -0.5f, -1.05f);
        fishes [1].minSize = 3f; 
        fishes [1].maxSize = 6f;
        // 7 * 2 gives a detection radius of 14 units.
        fishes [1].distToBait = 7 * distRatio; 
        fishes [1].price = 5.99f; 

        fishes [2].name = "Dolphin";
        fishes [2].type = "Dolphin";

        fishes [2].description = "The Dorado lives in tropical and subtropical waters of all oceans. Dolphin are fast swimmers. Spawning occurs year round in warm oceanic waters.";
        // The display name and model path differ here. Only demoModel is used to load the model.
        fishes [2].demoModel = "Fishes/Dorado";
        fishes [2].centerOfMass = new Vector3 (0f, -0.5f, -0.8f);
        fishes [2].minSize = 4f; 
        fishes [2].maxSize = 8f;
        // 10 * 2 gives the widest detection radius in the table, 20 units.
        fishes [2].distToBait = 10 * distRatio; 
        fishes [2].price = 9.96f; 

        fishes [3].name = "Hogfish";
        // The type is Snapper, not Hogfish, so it matches Snapper baits.
        fishes [3].type = "Snapper";

        fishes [3].description = "The Hogfish are a reef species that inhabit rocky bottoms, ledges and reefs, especially preferring areas with plentiful gorgonians.";
        fishes [3].demoModel = "Fishes/Hogfish";
        fishes [3].centerOfMass = new Vector3 (0f, -0.5f, -0.65f);
        fishes [3].minSize = 5f; 
        fishes [3].maxSize = 7f;
        fishes [3].distToBait = 5 * distRatio; 
        fishes [3].price = 24.63f; 

        fishes [4].name = "Jobfish";
        fishes [4].type = "Snapper";

        fishes [4].description = "This fish inhabits various reef environments. Jobfish are is predator that likes to hunt the edge of the reef.";
        fishes [4].demoModel = "Fishes/Jobfish";
        fishes [4].centerOfMass = new Vector3 (0f, -0.5f, -0.9f);
        fishes [4].minSize = 4f; 
        fishes [4].maxSize = 6f;
        fishes [4].distToBait = 5 * distRatio; 
        fishes [4].price = 26.95f; 

        fishes [5].name = "Marlin";
        fishes [5].type = "Marlin";

        fishes [5].description = "The Marlin this is a popular sporting fish in tropical areas. This fish feeds on squid and pelagic fishes.";
        fishes [5].demoModel = "Fishes/Marlin";
        fishes [5].centerOfMass = new Vector3 (0f, -0.5f, -0.85f);
        fishes [5].minSize = 6f; 
        // A maximum of 10 gives fishSize 1. That is the heaviest weight of 50, the slowest base
        // speed of 2 and a ControlTension step of 0 while hooked.
        fishes [5].maxSize = 10f;
        fishes [5].distToBait = 5 * distRatio; 
        fishes [5].price = 7.36f; 

        fishes [6].name = "Opah";
        fishes [6].type = "Opah";

        fishes [6].description = "The Opah caught year-round. The opah is able to increase the temperature of its heart, which likely helps the fish dive to depths and remain there for longer periods.";
        fishes [6].demoModel = "Fishes/Opah";
        fishes [6].centerOfMass = new Vector3 (0f, -0.5f, -0.4f);
        fishes [6].minSize = 6f; 
        fishes [6].maxSize = 10f;
        fishes [6].distToBait = 5 * distRatio; 
        fishes [6].price = 19.99f; 

        fishes [7].name = "Red Emperior";
        fishes [7].type = "Snapper";

        fishes [7].description = "This species is an inhabitant of both rocky and coral reefs, preferring flat areas with either a sandy or gravel substrate.";
        fishes [7].demoModel = "Fishes/RedEmperior";
        fishes [7].centerOfMass = new Vector3 (0f, -0.5f, -0.8f);
        fishes [7].minSize = 4f; 
        fishes [7].maxSize = 8f;
        fishes [7].distToBait = 5 * distRatio; 
        fishes [7].price = 36.54f; 

        fishes [8].name = "Sea Trout";
        fishes [8].type = "Trout";

        fishes [8].description = "These trout have adapted to live their entire life in the same lake in which they hatched. Sea Trout it is a predatory fish.";
        fishes [8].demoModel = "Fishes/SeaTrout";
        fishes [8].centerOfMass = new Vector3 (0f, -0.5f, -0.8f);
        fishes [8].minSize = 3f; 
        fishes [8].maxSize = 6f;
        fishes [8].distToBait = 5 * distRatio; 
        fishes [8].price = 8.63f; 

        fishes [9].name = "Shark";
        fishes [9].type = "Shark";

        fishes [9].description = "The shark it is apex predators - organisms at the top of their underwater food chain. The shark it is a predatory fish.";
        fishes [9].demoModel = "Fishes/Shark";
        fishes [9].centerOfMass = new Vector3 (0f, -0.5f, -0.8f);
        fishes [9].minSize = 6f; 
        fishes [9].maxSize = 10f;
        fishes [9].distToBait = 5 * distRatio; 
        // At weight 50 this gives the largest Shark cost, 118.
        fishes [9].price = 2.36f; 

        fishes [10].name = "Blackfin Snapper";
        fishes [10].type = "Snapper";

        fishes [10].description = "Tend to inhabitants deeper water near drop-offs with sandy or rocky bottoms. Like other snapper, it is predatory and feeds primarily on smaller fish.";
        fishes [10].demoModel = "Fishes/SnapperBlackfin";
        fishes [10].centerOfMass = new Vector3 (0f, -0.5f, -0.8f);
        fishes [10].minSize = 3f; 
        fishes [10].maxSize = 5f;
        fishes [10].distToBait = 5 * distRatio; 
        fishes [10].price = 9.99f; 

        fishes [11].name = "Cubera Snapper";
        fishes [11].type = "Snapper";

        fishes [11].description = "The biggest of all snapper species feast on fish, shrimp, and crabs and are easily able to tackle even tougher fare because of large strong teeth.";
        fishes [11].demoModel = "Fishes/SnapperCubera";
        fishes [11].centerOfMass = new Vector3 (0f, -0.5f, -0.87f);
        fishes [11].minSize = 4f; 
        fishes [11].maxSize = 8f;
        fishes [11].distToBait = 5 * distRatio; 
        fishes [11].price = 9.99f; 

        fishes [12].name = "Yelow Snapper";
        fishes [12].type = "Snapper";

        fishes [12].description = "Yelow Snapper it is an inhabitant of coral reefs, congregating around rocky outcrops during the day and feeding at night.";
        fishes [12].demoModel = "Fishes/SnapperYelow";
        fishes [12].centerOfMass = new Vector3 (0f, -0.5f, -0.8f);
        fishes [12].minSize = 3f; 
        fishes [12].maxSize = 5f;
        fishes [12].distToBait = 5 * distRatio; 
        fishes [12].price = 9.99f; 

        fishes [13].name = "Tuna";
        fishes [13].type = "Tuna";

        fishes [13].description = "An active and agile predator, the tuna has a sleek, streamlined body, and is among the fastest-swimming pelagic fish.";
        fishes [13].demoModel = "Fishes/Tuna";
        fishes [13].centerOfMass = new Vector3 (0f, -0.5f, -0.82f);
        fishes [13].minSize = 6f; 
        fishes [13].maxSize = 10f;
        fishes [13].distToBait = 5 * distRatio; 
        // Tuna at size 1.0 costs 50 * 29.99 = 1499.5.
        fishes [13].price = 29.99f;         
    }
}
