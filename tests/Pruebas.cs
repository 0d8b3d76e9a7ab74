/*
 * The tests drive the scripts through the stub engine: they build objects with Crear, run
 * Engine.Frame to call Awake and Start and move the clock, fake contacts with SendMessage, and
 * compare the logged console text. xUnit makes a new Pruebas for every test, so each test gets its
 * own capture. The scene list, the clock, pending coroutines and static instances carry over,
 * though, and a later Frame also wakes objects that an earlier test never framed.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the engine's state and the console are shared.
public class Pruebas
{
	StringWriter salida = new StringWriter();

	public Pruebas() { Console.SetOut(salida); }

	static T Crear<T>(string nombre) where T : Component, new()
	{
		return new GameObject(nombre).AddComponent<T>();
	}

	/// <summary>
	/// Every GameObject appends itself to the scene when built, so this takes the newest n objects
	/// and one T from each; after two sends, it gives the two copies just made.
	/// </summary>
	static T[] Ultimos<T>(int n)
	{
		return Engine.scene.GetRange(Engine.scene.Count - n, n).ConvertAll(g => g.GetComponent<T>()).ToArray();
	}

	/// <summary>
	/// Two logs 'a' then 'b' read 'a|b|', so a test can compare its whole log as one string.
	/// </summary>
	string Salida() { return salida.ToString().Replace("\n", "|"); }

	/// <summary>
	/// remitentes {1,0} names each message's speaker by index into personajes, so message 0,
	/// 'hola', belongs to personajes[1], 'Beto'. Frame(0) lets the controller's Awake and Start run
	/// before it is used.
	/// </summary>
	static void Mensajes()
	{
		ControlMensajes m = Crear<ControlMensajes>("Mensajes");
		m.personajes = new string[] { "Ana", "Beto" };
		m.mensajes = new string[] { "hola", "adios" };
		m.remitentes = new int[] { 1, 0 };
		Engine.Frame(0);
	}

	[Fact]
	public void LlegadaAlPlanetaYOnda()
	{
		CollisionManager m = Crear<CollisionManager>("Gestor");
		m.Planetas = new GameObject[] { new GameObject("planeta 1"), new GameObject("planeta 2") };
		m.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = m.Planetas[0] });
		m.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("luna") });
		Onda o = Crear<Onda>("Onda");
		o.gameObject.SendMessage("OnTriggerEnter2D", new Collider2D());
		o.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
		Assert.Equal("Gestor|llegaste al planeta 1|Gestor|asd|asd|", Salida());
	}

	[Fact]
	public void ModosDeConsola()
	{
		Consola c = Crear<Consola>("Consola");
		c.iTeclas = c.gameObject.AddComponent<InputTeclas>();
		c.iBinario = c.gameObject.AddComponent<InputBinario>();
		Transform[] p = Array.ConvertAll(new int[5], i => new GameObject("panel").transform);
		c.radarTeclas = p[0]; c.botoneraTeclas = p[1]; c.radarSolo = p[2]; c.macheteBinario = p[3]; c.indicadorBinario = p[4];
		// Key input, binary input, then the panels in the order above.
		Func<string> estado = () => (c.iTeclas.enabled ? "T" : "-") + (c.iBinario.enabled ? "B" : "-")
			+ string.Concat(Array.ConvertAll(p, x => x.gameObject.activeSelf ? "1" : "0"));
		Engine.Frame(0);
		Assert.Equal("--00000", estado());
		c.IniciarModoTeclas();
		Assert.Equal("T-11000", estado());
		c.IniciarModoBinario();
		Assert.Equal("-B00111", estado());
	}

	[Fact]
	public void CartelDeMensaje()
	{
		Mensajes();
		ControlMensajes.instancia.MostrarCartel(0);
		Assert.Equal("Beto: hola|", Salida());
	}

	[Fact]
	public void DesencadenadorDelGuion()
	{
		Desencadenador d = Crear<Desencadenador>("d");
		// The bare collider takes index 0, so d's collider is index 1: that is message 'adios',
		// with sender remitentes[1] = 0, 'Ana'. The untagged Roca is expected to print nothing.
		Crear<Guion>("Guion").desencadenadores = new Collider2D[] { new Collider2D(), d.gameObject.AddComponent<Collider2D>() };
		Collider2D jugador = Crear<Collider2D>("Nave");
		jugador.gameObject.tag = "Player";
		Mensajes();
		d.gameObject.SendMessage("OnTriggerEnter2D", Crear<Collider2D>("Roca"));
		d.gameObject.SendMessage("OnTriggerEnter2D", jugador);
		Assert.Equal("Ana: adios|", Salida());
	}

	[Fact]
	public void LienzoActual()
	{
		Crear<Canvas>("a").gameObject.AddComponent<CurrentCanvas>();
		Canvas b = Crear<Canvas>("b");
		b.gameObject.AddComponent<CurrentCanvas>();
		Engine.Frame(0);
		// Frame wakes components in scene order, so the later canvas, b, is expected to hold the
		// instance.
		Assert.Same(b, CurrentCanvas.instance);
	}

	[Fact]
	public void Autodestruccion()
	{
		SelfDestruct s = Crear<SelfDestruct>("s");
		s.secondsLeft = 2;
		Engine.Frame(0);
		Engine.Frame(1.5f);
		Assert.Contains(s.gameObject, Engine.scene);
		// The wait begins at the Frame(0) that starts it, so the object is still there 1.5 seconds
		// later and gone at 2.
		Engine.Frame(0.5f);
		Assert.DoesNotContain(s.gameObject, Engine.scene);
	}

	[Fact]
	public void SonidoDeTecla()
	{
		Sonidos s = Crear<Sonidos>("Sonidos");
		s.teclas = new AudioClip[] { new AudioClip(), new AudioClip() };
		s.prefabAudio = Crear<AudioSource>("Audio");
		s.prefabAudio.gameObject.SetActive(false);
		Engine.Frame(0);
		Sonidos.Tecla();
		Sonidos.Tecla();
		Assert.All(Ultimos<AudioSource>(2), f => Assert.True(f.isPlaying && Array.IndexOf(s.teclas, f.clip) >= 0));
		Assert.False(s.prefabAudio.isPlaying || s.prefabAudio.clip != null);
	}

	[Fact]
	public void Transmisiones()
	{
		Transmisor t = Crear<Transmisor>("Transmisor");
		t.prefabTransmision = Crear<Transmision>("Transmision");
		t.prefabTransmision.demora = 3;
		t.prefabTransmision.gameObject.SetActive(false);
		t.transform.position.x = 4;
		int corridas = 0;
		Engine.Frame(0);
		Transmisor.instancia.Enviar(() => corridas++);
		Transmisor.instancia.Enviar(() => corridas++);
		Transmision[] enviadas = Ultimos<Transmision>(2);
		Assert.All(enviadas, x => Assert.Equal(4, x.transform.position.x));
		Engine.Frame(0);
		Engine.Frame(2.5f);
		Assert.Equal(0, corridas);
		Engine.Frame(0.5f);
		// The copies start on Frame(0) with a 3-second wait. At 2.5 seconds they have not run; the
		// next 0.5 reaches the wait, and both actions run before their objects go.
		Assert.Equal(2, corridas);
		Assert.All(enviadas, x => Assert.DoesNotContain(x.gameObject, Engine.scene));
	}

	[Fact]
	public void Tormenta()
	{
		ControlNave nave = Crear<ControlNave>("Nave");
		tormentas zona = Crear<tormentas>("Tormenta");
		CircleCollider2D borde = zona.gameObject.AddComponent<CircleCollider2D>();
		zona.Nave_ = nave.gameObject;
		Engine.Frame(0);
		zona.gameObject.SendMessage("OnTriggerEnter2D", Crear<Collider2D>("Roca"));
		Assert.True(borde.enabled && !nave.tormenta);
		zona.gameObject.SendMessage("OnTriggerEnter2D", nave.gameObject.AddComponent<Collider2D>());
		Assert.False(borde.enabled);
		int s = 0;
		for (; nave.tormenta && s < 20; s++) Engine.Frame(1);
		Assert.InRange(s, 8, 14);
		// Frame resumes each due coroutine only once, so this single 14-second frame moves a
		// coroutine by one step; the border returns one frame later.
		Engine.Frame(14);
		Assert.False(borde.enabled);
		Engine.Frame(1);
		Assert.True(borde.enabled);
	}

	[Fact]
	public void BarraDeProgreso()
	{
		ProgressBar p = Crear<ProgressBar>("Barra");
		p.bar = Crear<Image>("Imagen");
		p.barValue = 1.5f;
		// Values are expected to stay within 0 to 1: 1.5 reads back as 1, and -1 shrinks the bar's
		// x scale to 0.
		Assert.Equal(1f, p.barValue);
		p.barValue = -1f;
		Assert.Equal(0f, p.bar.transform.localScale.x);
		p.barColor = new Color { r = 1, a = 1 };
		Assert.Equal(new Color { r = 1, a = 1 }, p.bar.color);
	}
}
