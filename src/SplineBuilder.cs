/*
 * Lays the modules side by side into a new SplineProject: each module becomes a flat HeightProfile
 * of its width at its height, placed right after the previous one, together with evenly spaced
 * forward-only car paths. With FillLecks set, a zero-width profile bridges each height change
 * between neighbours. Finally all positions are shifted so the summed profile widths are centred
 * on zero.
 */
using System.Collections.Generic;
using System.Linq;

namespace SplineCreator
{
    public class SplineBuilder
    {
        public List<SplineModule> Modules { get; set; }
        public bool FillLecks { get; set; }
        public SplineBuilder()
        {
            this.Modules = new List<SplineModule>();
        }

        public void Add(SplineModule module)
        {
            this.Modules.Add(module);
        }

        public SplineProject GenerateProject()
        {
            SplineProject project = new SplineProject();

            float currentWidth = 0;
			HeightProfile hp;
			SliPath path;
            SplineModule last = null;
			foreach (SplineModule m in Modules)
			{
				//Add profile
				hp = new HeightProfile(currentWidth, currentWidth + m.Width, m.Height, m.Height);
				hp.Name = m.Name;
				project.HeightProfiles.Add(hp);
                
                //Add pathes
                if (m.Pathes > 0)
                {
                    // Paths split the module into Pathes + 1 equal gaps; e.g. width 9 with 2 paths
                    // puts them 3 and 6 from the module's left edge.
                    float pathDistance = (m.Width / (m.Pathes + 1));
                    for (int w = 1; w < m.Pathes + 1; w++)
                    {
                        path = new SliPath(
                            SliPathType.Cars,
                            SliDirection.ForewardOnly,
                            currentWidth + (pathDistance * w),
                            2.5f,
                            m.Height);
                        project.Pathes.Add(path);
                    }
                }
            
                //Check for height differences
                if (this.FillLecks && last != null && last.Height != m.Height)
                {
                    // Start and end point are both currentWidth, so the bridge has zero width and
                    // adds nothing to fullWidth below.
                    hp = new HeightProfile(currentWidth, currentWidth, last.Height, m.Height);
                    hp.Name = m.Name + " > " + last.Name + "(AutoGen)";
                    project.HeightProfiles.Add(hp);
                }

				currentWidth += m.Width;
                last = m;
			}

            // Fix width offset if given
            float fullWidth = project.HeightProfiles.Sum(a => a.EndPoint - a.StartPoint);

            // Everything shifts left by half the summed widths; e.g. modules 4 and 6 wide give
            // fullWidth 10, so the profiles span -5 to 5 and a path at 7 moves to 2.
            project.HeightProfiles.ForEach(a => { 
                a.StartPoint -= (fullWidth/2); 
                a.EndPoint -= (fullWidth/2);}
            );
            project.Pathes.ForEach(a => a.PointX -= (fullWidth/2));

            return project;
        }
    }
}
