/*
 * Builds one scene by hand, then plays it: messages, a ship tagged Player with its control,
 * arrival handler and collider, a sign listed in Guion, a storm zone aimed at the ship, and an
 * inactive transmission prefab. The ship then enters the sign and the storm, waits out the storm
 * in one-second frames, touches planet 1 and sends a delayed message.
 */
using UnityEngine;

// Does the editor's part: builds one small scene from the real scripts, then plays it.
static class Program
{
	static T Crear<T>(string nombre) where T : Component, new()
	{
		return new GameObject(nombre).AddComponent<T>();
	}

	static void Main()
	{
		ControlMensajes m = Crear<ControlMensajes>("Mensajes");
		m.personajes = new string[] { "Piloto", "Base" };
		m.mensajes = new string[] { "Tormenta a la vista.", "Te recibimos." };
		m.remitentes = new int[] { 0, 1 };
		Collider2D nave = Crear<Collider2D>("Nave");
		nave.gameObject.tag = "Player";
		ControlNave control = nave.gameObject.AddComponent<ControlNave>();
		CollisionManager llegada = nave.gameObject.AddComponent<CollisionManager>();
		llegada.Planetas = new GameObject[] { new GameObject("planeta 1"), new GameObject("planeta 2") };
		Desencadenador cartel = Crear<Desencadenador>("Cartel");
		Crear<Guion>("Guion").desencadenadores = new Collider2D[] { cartel.gameObject.AddComponent<Collider2D>() };
		tormentas zona = Crear<tormentas>("Tormenta");
		zona.gameObject.AddComponent<CircleCollider2D>();
		zona.Nave_ = control.gameObject;
		Transmision prefab = Crear<Transmision>("Transmision");
		prefab.demora = 3;
		prefab.gameObject.SetActive(false);
		Crear<Transmisor>("Transmisor").prefabTransmision = prefab;

		Engine.Frame(0);
		cartel.gameObject.SendMessage("OnTriggerEnter2D", nave);
		zona.gameObject.SendMessage("OnTriggerEnter2D", nave);
		while (control.tormenta) Engine.Frame(1);
		Debug.Log("fin de la tormenta");
		nave.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = llegada.Planetas[0] });
		Transmisor.instancia.Enviar(() => ControlMensajes.instancia.MostrarCartel(1));
		// The copy's Start runs on the first of these frames and waits demora, 3 seconds, so the
		// fourth frame is the one that runs the action.
		for (int s = 0; s < 4; s++) Engine.Frame(1);
	}
}
