// Does the engine's part for one level, as a scene would, and prints what the game then holds.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// The ads settings are filled in before any Awake or Start runs, so the first print can show the
// game ID and banner reaching the ads stub.
AdManager adManager = new GameObject().AddComponent<AdManager>();
adManager.AndroidUnityAds = "1234567";
adManager.AndroidBannerID = "banner";
adManager.isShowBanner = true;
GamePlay gamePlay = new GameObject().AddComponent<GamePlay>();
gamePlay.FillBG = new GameObject { activeSelf = false };
gamePlay.FillImg = new GameObject().AddComponent<Image>();
gamePlay.LevelFailPanel = new GameObject { activeSelf = false };
GameObject car = new GameObject();
RCC_CarControllerV3 controller = car.AddComponent<RCC_CarControllerV3>();
car.AddComponent<CarScript>();

GameObject[] scene = { adManager.gameObject, gamePlay.gameObject, car };
// Every object gets Awake before any gets Start, as Unity orders them, so GamePlay.instance is
// already set when the Start calls run.
Array.ForEach(scene, gameObject => gameObject.SendMessage("Awake"));
Array.ForEach(scene, gameObject => gameObject.SendMessage("Start"));
Console.WriteLine($"Ads game ID: {Advertisement.gameId}, banner: {Advertisement.Banner.shown}, engine running: {controller.engineRunning}");

// A collision with an object tagged "H" is expected to count one hit, so this prints 1; the tests
// show that an untagged object adds none.
car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "H" } });
Console.WriteLine($"Hits: {gamePlay.Hits}");

Collider parking = new GameObject { tag = "Parking" }.AddComponent<Collider>();
car.SendMessage("OnTriggerEnter", parking);
int steps = 0;
// Each OnTriggerStay stands for one physics step; steps is raised after each send, so it ends
// equal to the number of stays sent, about 200 by the CarScript test.
for (; !gamePlay.isComplete; steps++)
{
    car.SendMessage("OnTriggerStay", parking);
}
Console.WriteLine($"Parked after {steps} physics steps: level complete");

// This is a second car with CarParking; its water trigger is expected to show the level-fail
// panel, which starts hidden, so this prints True.
GameObject otherCar = new GameObject().AddComponent<CarParking>().gameObject;
otherCar.SendMessage("OnTriggerEnter", new GameObject { tag = "Water" }.AddComponent<Collider>());
Console.WriteLine($"Level-fail panel shown: {gamePlay.LevelFailPanel.activeSelf}");
