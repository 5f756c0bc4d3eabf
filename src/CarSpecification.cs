/*
 * Serializable data for a car's stats, kept as strings, plus an integer price.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSpecification {


	[SerializeField] public string name;
	[SerializeField] public string power;
	[SerializeField] public string weight;
	[SerializeField] public string torque;
	[SerializeField] public string damage;
	[SerializeField] public int price;


	
	}
