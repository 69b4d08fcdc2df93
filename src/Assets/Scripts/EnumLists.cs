// The game's shared enums. They stand in the global namespace, where every script uses them;
// Main.cs also imports EnumLists.

namespace EnumLists { }

public enum FlightPhase { downWind, baseLeg, final, flare, landingRoll, taxiIn, loading, requestingTaxi, taxiOut, taxiShort, pastHoldLine, takeoff, rotate, climbout, goAround, runwayChange, circuit };

public enum AircraftType { A320, A380, B747, B757, B767, B787, Concorde, DH8, DH8C, C172F, CL215F, DHC2F, DHC3F, DHC6F };

// KingstonJamaica comes first: the limited version plays the default airport
public enum Airport { KingstonJamaica, TorontoIsland, RockyMountain, LaGuardia, Vancouver };

// in the order of the online score server's level modes
public enum GameMode { buildingTraffic, timeTrial, continuousPlay, move100 };

public enum Instruction { holdShort, cross, lineUp, takeoff };

public enum ArrivalOrDeparture { arrival, departure };

public enum SpeedAdjustment { normal, faster, slower };

public enum AicraftLabelSetting { alwaysOn, clickOn };

public enum Weather { sun, rain };

public enum ControlRoom { off, on };

public enum SwipeDirection { normal, reverse };

public enum MovementType { landing, takeoff };

public enum CommentType { happy, angry, scared, news };

public enum HappyVsNewsFlipFlop { happy, news };
