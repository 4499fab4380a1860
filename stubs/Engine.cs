// Stand-in for the Unity engine's player loop, scene loading and plain 2D physics (no solver):
// what the host calls to start an app run and drive its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frame = 0.02f;

        /// <summary>
        /// The objects of the active scene.
        /// </summary>
        public static List<GameObject> objects = new List<GameObject>();

        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float time;
        }

        internal static List<Call> calls = new List<Call>();
        static double clock;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// A fresh app run: nothing saved, time at 0, then scene index loaded.
        /// </summary>
        public static void NewRun(int index)
        {
            PlayerPrefs.DeleteAll();
            clock = 0;
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Screen.fullScreen = false;
            Random.InitState(Environment.TickCount);
            GoogleMobileAds.Api.Ad.fill = true;
            GoogleMobileAds.Api.RewardBasedVideoAd.closedEarly = false;
            GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
            Load(index);
        }

        /// <summary>
        /// Sends OnDestroy to the active scene's started scripts and drops its objects, calls and
        /// routines, fills scene index from the build list and starts its scripts.
        /// </summary>
        public static void Load(int index)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started)
                {
                    Send(script, "OnDestroy");
                }
            }
            objects.Clear();
            calls.Clear();
            touching.Clear();
            SceneManager.active = index;
            SceneManager.pending = -1;
            SceneManager.buildList[index]();
            StartAll();
        }

        /// <summary>
        /// Start once for each script that runs and has not started.
        /// </summary>
        static void StartAll()
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
        }

        public static void Frame()
        {
            Time.deltaTime = frame * Time.timeScale;
            StartAll();
            if (Time.timeScale > 0)
            {
                SendAll("FixedUpdate");
                Physics(frame * Time.timeScale);
            }
            SendAll("Update");
            foreach (Call call in calls.ToArray())
            {
                if (call.time <= Time.time + 0.0001f)
                {
                    calls.Remove(call);
                    if (call.routine == null)
                    {
                        Send(call.owner, call.method);
                    }
                    else
                    {
                        Resume(call);
                    }
                }
            }
            clock += frame * Time.timeScale;
            Time.time = (float)clock;
            Input.mouseButtonDown = false;
            Input.keyDown = KeyCode.None;
            if (SceneManager.pending >= 0)
            {
                Load(SceneManager.pending);
            }
        }

        /// <summary>
        /// The phone sends the game to the background (true) or brings it back.
        /// </summary>
        public static void ApplicationPause(bool pause)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (Runs(script))
                {
                    Send(script, "OnApplicationPause", pause);
                }
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield and books when it goes on.
        /// </summary>
        internal static void Resume(Call call)
        {
            if (call.routine.MoveNext())
            {
                WaitForSeconds wait = call.routine.Current as WaitForSeconds;
                call.time = Time.time + (wait == null ? frame : wait.seconds);
                calls.Add(call);
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects)
            {
                scripts.AddRange(gameObject.GetComponents<MonoBehaviour>());
            }
            return scripts;
        }

        static bool Runs(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy;
        }

        static void SendAll(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && Runs(script))
                {
                    Send(script, message);
                }
            }
        }

        /// <summary>
        /// Calls the script's method of that name, private or public, if it has one.
        /// </summary>
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
            }
        }

        /// <summary>
        /// Bodies fall and move; each pair of colliders that starts to overlap, one of them on a
        /// body, sends OnCollisionEnter2D to both objects, and a body entering a collider with no
        /// body bounces back.
        /// </summary>
        static void Physics(float dt)
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject gameObject in objects)
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                Rigidbody2D body = gameObject.GetComponent<Rigidbody2D>();
                if (body != null)
                {
                    body.velocity.y -= 9.81f * body.gravityScale * dt;
                    gameObject.transform.position.x += body.velocity.x * dt;
                    gameObject.transform.position.y += body.velocity.y * dt;
                }
                Collider2D collider = gameObject.GetComponent<Collider2D>();
                if (collider != null && collider.enabled)
                {
                    colliders.Add(collider);
                }
            }
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D bodyA = a.GetComponent<Rigidbody2D>(), bodyB = b.GetComponent<Rigidbody2D>();
                    if ((bodyA == null && bodyB == null) || !Overlap(a, b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                    {
                        continue;
                    }
                    if (bodyB == null)
                    {
                        bodyA.velocity = new Vector2(-bodyA.velocity.x, -bodyA.velocity.y);
                    }
                    else if (bodyA == null)
                    {
                        bodyB.velocity = new Vector2(-bodyB.velocity.x, -bodyB.velocity.y);
                    }
                    foreach (MonoBehaviour script in a.gameObject.GetComponents<MonoBehaviour>())
                    {
                        Send(script, "OnCollisionEnter2D", new Collision2D { collider = b });
                    }
                    foreach (MonoBehaviour script in b.gameObject.GetComponents<MonoBehaviour>())
                    {
                        Send(script, "OnCollisionEnter2D", new Collision2D { collider = a });
                    }
                }
            }
            touching = now;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2;
        }
    }
}
