/*
 * Defines three unrelated enums for grid tile kinds, movement directions and tutorial steps.
 */
using UnityEngine;

/// <summary>
/// Members get implicit values from 0 in declaration order, so adding or removing one shifts every
/// later value, including values already serialized in scenes or saved data.
/// </summary>
public enum TipParceta {
	NormalnoLevo,
	NormalnoDesno,
	NormalnoGore,
	NormalnoDole,
	Krivina1,
	Krivina2,
	Krivina3,
	Krivina4,
	PojedenoLevo,
	PojedenoDesno,
	PojedenoGore,
	PojedenoDole,
	PojedenoKrivina1,
	PojedenoKrivina2,
	PojedenoKrivina3,
	PojedenoKrivina4,
	GlavaDesno, 
	GlavaLevo, 
	GlavaGore, 
	GlavaDole, 
	GlavaPojedenoDesno, 
	GlavaPojedenoLevo, 
	GlavaPojedenoGore, 
	GlavaPojedenoDole,
	RepDesno,
	RepLevo,
	RepGore,
	RepDole,
	PraznoPolje,
	Hrana,
    HranaSpec1Levo,
    HranaSpec1Desno,
    HranaSpec2Levo,
    HranaSpec2Desno,
    HranaSpec3Levo,
    HranaSpec3Desno,
    HranaSpec4Levo,
    HranaSpec4Desno,
    HranaSpec5Levo,
    HranaSpec5Desno,
}

public enum SmerKretanja {
	Desno,
	Levo,
	Gore,
	Dole,
}

public enum StateOfTutorial {
    PetMePlease,
    CurrentlyPetting,
    ImHungry,
    DragFood,
    ToiletTime,
    DragToToilet,
    OnToilet,
    ImSleepy,
    InBedroomSleppy,
    Sleeping,
    TurnOnTheLight,
    Completed,
    Skipped
}
