// A plain stand-in for the Otter engine, with only what the game calls and no window, renderer or
// sound device: each line of standard input is a frame naming the keys held.
using NAudio.Wave;
using StbImageSharp;

namespace Otter
{
    public class Game
    {
        public static Game Instance;
        public int Width, Height;
        string title;
        float scale = 1f;

        public Game(string title, int width, int height)
        {
            Instance = this;
            this.title = title;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Only the printed size uses the scale in this stub, whereas Otter resizes the game
        /// window.
        /// </summary>
        public void SetWindowScale(float scale) => this.scale = scale;

        public void Start(Scene scene)
        {
            Console.WriteLine($"{title}: {Width}x{Height} shown at {Width * scale}x{Height * scale}");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Input.Next(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<Key>));
                // Entities added during this frame first update on the next one.
                var entities = scene.Entities.ToArray();
                scene.Update();
                foreach (var entity in entities)
                {
                    entity.Update();
                }
            }
            scene.Graphics.ForEach(image => Console.WriteLine(image.At(0, 0)));
            foreach (var entity in scene.Entities)
            {
                entity.Graphics.ForEach(image => Console.WriteLine(image.At(entity.X, entity.Y)));
            }
        }
    }

    public class Scene
    {
        internal List<Image> Graphics = new();
        internal List<Entity> Entities = new();

        /// <summary>
        /// Both sizes are ignored in this stub, while Otter's Scene keeps them as the scene's width
        /// and height.
        /// </summary>
        public Scene(int width = 0, int height = 0)
        {
        }

        public void AddGraphic(Image image) => Graphics.Add(image);

        public void Add(Entity entity)
        {
            entity.Scene = this;
            Entities.Add(entity);
        }

        public virtual void Update()
        {
        }
    }

    public class Entity
    {
        public float X, Y;
        internal List<Image> Graphics = new();
        internal Scene Scene;

        public Entity(float x, float y)
        {
            X = x;
            Y = y;
        }

        public void AddGraphic(Image image) => Graphics.Add(image);

        public void RemoveSelf() => Scene.Entities.Remove(this);

        public virtual void Update()
        {
        }
    }

    public class Image
    {
        public float X, Y; // Offset from the scene or entity that draws it
        public Color Color;
        string file;
        int height;

        public Image(string file)
        {
            this.file = file;
            using var stream = File.OpenRead(Path.Combine(AppContext.BaseDirectory, file));
            height = ImageInfo.FromStream(stream).Value.Height;
        }

        public float HalfHeight => height / 2f;

        internal string At(float x, float y) => $"{file} at {x + X},{y + Y}" + (Color == null ? "" : $" tinted {Color.Name}");
    }

    public class Sound
    {
        string file;
        TimeSpan length;
        DateTime started;

        public Sound(string file)
        {
            this.file = file;
            using var reader = new WaveFileReader(Path.Combine(AppContext.BaseDirectory, file));
            length = reader.TotalTime;
        }

        /// <summary>
        /// Here playing is only wall-clock time since Play compared with the file's length, where
        /// Otter asks its sound backend.
        /// </summary>
        public bool IsPlaying => DateTime.Now - started < length;

        public void Play()
        {
            started = DateTime.Now;
            Console.WriteLine($"plays {file}");
        }
    }

    public enum Key
    {
        Up, Down, W, S, Space
    }

    public static class Input
    {
        static HashSet<Key> held = new(), before = new();

        internal static void Next(IEnumerable<Key> keys)
        {
            before = held;
            held = keys.ToHashSet();
        }

        public static bool KeyDown(Key key) => held.Contains(key);

        public static bool KeyPressed(Key key) => held.Contains(key) && !before.Contains(key);
    }

    public static class Rand
    {
        public static float Float(float max) => Random.Shared.NextSingle() * max;
    }

    public record Color(string Name)
    {
        public static readonly Color Black = new("black");
    }
}
